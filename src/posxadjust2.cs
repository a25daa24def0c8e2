/*
 * Mirrors the left-side adjustment: on a screen exactly 1136 pixels wide, Awake sets world x to
 * 7.03 and keeps y and z; other widths change nothing.
 */
using System;

[Serializable]
public class posxadjust2 : UnityEngine.MonoBehaviour
{
    public posxadjust2()
    {
    }

    public virtual void Awake()
    {
        if (UnityEngine.Screen.width == 1136)
        {
            UnityEngine.Vector3 vector3 = ((UnityEngine.Component)this).transform.position;
            vector3.x = 7.03f;
            ((UnityEngine.Component)this).transform.position = vector3;
        }
    }

    public virtual void Main()
    {
    }
}
