/*
 * Places this object once, in Awake, at a screen point given as fractions of the screen size, 8
 * world units in front of the main camera.
 */
using System;

[Serializable]
public class poscamedge : UnityEngine.MonoBehaviour
{
    private float x;

    private float y;

    public float xx;

    public float yy;

    public poscamedge()
    {
    }

    public virtual void Awake()
    {
        // For example, xx 0.5 and yy 0 on a 1136 by 640 screen give pixel (568, 0), the bottom
        // centre.
        this.x = UnityEngine.Screen.width * this.xx;
        this.y = UnityEngine.Screen.height * this.yy;
        ((UnityEngine.Component)this).transform.position = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(this.x, this.y, (float)8));
    }

    public virtual void Main()
    {
    }
}
