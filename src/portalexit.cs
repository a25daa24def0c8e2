/*
 * When the object tagged SpaceCraft enters this trigger, the zap coroutine moves the plane
 * transform to the exit transform's world position and plays a short shrinking flash on the light
 * lt.
 */
using System;
using System.Collections;

[Serializable]
public class portalexit : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform exit;

    public UnityEngine.Transform plane;

    public UnityEngine.Light lt;

    public portalexit()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "SpaceCraft")
            this.StartCoroutine_Auto(this.zap());
    }

    /// <summary>
    /// Runs for about 0.4 seconds. The sound starts and the teleport happens in the first frame,
    /// then the light range steps 2300, 2000, 1000, 500 and ends at 230, with a 0.1 second wait
    /// between each step.
    /// </summary>
    public virtual IEnumerator zap()
    {
        ((UnityEngine.Component)this).audio.Play();
        UnityEngine.MonoBehaviour.print((object)"zap");
        // Position is copied one axis at a time: x, then z, then y. After the third write,
        // plane.position equals exit.position, and rotation is left as it was.
        UnityEngine.Vector3 vector3_1 = this.plane.position;
        vector3_1.x = this.exit.position.x;
        this.plane.position = vector3_1;
        UnityEngine.Vector3 vector3_2 = this.plane.position;
        vector3_2.z = this.exit.position.z;
        this.plane.position = vector3_2;
        UnityEngine.Vector3 vector3_3 = this.plane.position;
        vector3_3.y = this.exit.position.y;
        this.plane.position = vector3_3;
        this.lt.range = (float)2300;
        yield return (object)new UnityEngine.WaitForSeconds(0.1f);
        this.lt.range = (float)2000;
        yield return (object)new UnityEngine.WaitForSeconds(0.1f);
        this.lt.range = (float)1000;
        yield return (object)new UnityEngine.WaitForSeconds(0.1f);
        this.lt.range = (float)500;
        yield return (object)new UnityEngine.WaitForSeconds(0.1f);
        this.lt.range = (float)230;
    }

    public virtual void Main()
    {
    }
}
