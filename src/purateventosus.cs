/*
 * A rate pickup gated on gem count. It stays hidden until check, polled every second once Main
 * runs, sees spmaster.gemcount reach ableongemcount, and then appears with a sound. When the
 * SpaceCraft touches it, the code raises mpmaster.purate and hides the pickup for good; no timer
 * here lowers the flag.
 */
using System;

[Serializable]
public class purateventosus : UnityEngine.MonoBehaviour
{
    public int ableongemcount;

    public bool able;

    public UnityEngine.Transform myt;

    public UnityEngine.GameObject aa;

    public purateventosus()
    {
    }

    public virtual void Awake()
    {
        this.myt = ((UnityEngine.Component)this).transform;
        // Each rate pickup clears the shared flag as it wakes, so a freshly loaded scene starts
        // with the effect off.
        mpmaster.purate = false;
        ((UnityEngine.Component)this).renderer.enabled = false;
        ((UnityEngine.Component)this).gameObject.collider.enabled = false;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "SpaceCraft")
        {
            mpmaster.purate = true;
            ((UnityEngine.Component)this).renderer.enabled = false;
            ((UnityEngine.Component)this).gameObject.collider.enabled = false;
            this.StopCoroutine("check");
            this.aa.audio.Play();
            UnityEngine.MonoBehaviour.print((object)" pu rate !");
        }
    }

    public virtual void FixedUpdate()
    {
        // The spin runs only while some camera sees the renderer.
        if (((UnityEngine.Component)this).renderer.isVisible)
        {
            // Uses local angles, so the 16 degrees per second turn is about z relative to the
            // parent; for example, a 0.02 second fixed step adds 0.32 degrees.
            float angle = this.myt.localEulerAngles.z + 16 * UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 vector3_1 = this.myt.localEulerAngles;
            vector3_1.z = angle;
            this.myt.localEulerAngles = vector3_1;
        }
    }

    public virtual void check()
    {
        // able keeps the reveal and its sound from repeating on later polls.
        if (spmaster.gemcount >= this.ableongemcount && !this.able)
        {
            ((UnityEngine.Component)this).audio.Play();
            this.able = true;
            ((UnityEngine.Component)this).renderer.enabled = true;
            ((UnityEngine.Component)this).gameObject.collider.enabled = true;
        }
    }

    public virtual void Main()
    {
        this.InvokeRepeating("check", (float)1, (float)1);
    }
}
