/*
 * On a screen exactly 1136 pixels wide, Awake moves this object to world x -7.03 and keeps y and
 * z; any other width leaves it alone.
 */
using System;

[Serializable]
public class posxadjust : UnityEngine.MonoBehaviour
{
    public posxadjust()
    {
    }

    public virtual void Awake()
    {
        if (UnityEngine.Screen.width == 1136)
        {
            UnityEngine.Vector3 vector3 = ((UnityEngine.Component)this).transform.position;
            vector3.x = -7.03f;
            ((UnityEngine.Component)this).transform.position = vector3;
        }
    }

    public virtual void Main()
    {
    }
}
