/*
 * Anchors this object to a screen point at depth zz from the main camera and redoes it every
 * frame, so it keeps its screen spot as the camera moves or the screen resizes.
 */
using System;

[Serializable]
public class poscamedge2 : UnityEngine.MonoBehaviour
{
    private float x;

    private float y;

    public float xx;

    public float yy;

    public float zz;

    public poscamedge2()
    {
    }

    public virtual void Update()
    {
        // xx and yy are fractions of the screen: 1, 1 maps to the top-right corner and 0, 0 to the
        // bottom-left.
        this.x = UnityEngine.Screen.width * this.xx;
        this.y = UnityEngine.Screen.height * this.yy;
        ((UnityEngine.Component)this).transform.position = UnityEngine.Camera.main.ScreenToWorldPoint(new UnityEngine.Vector3(this.x, this.y, this.zz));
    }

    public virtual void Main()
    {
    }
}
