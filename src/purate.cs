/*
 * A rate power-up appears once spmaster.gemcount reaches ableongemcount. When the SpaceCraft
 * touches it, the code sets mpmaster.purate and hides the pickup. Main starts the once-a-second
 * check poll. Unlike the cluster pickups there is no timer here, so the flag stays raised until a
 * rate pickup's Awake clears it.
 */
using System;

[Serializable]
public class purate : UnityEngine.MonoBehaviour
{
    public int ableongemcount;

    public bool able;

    public UnityEngine.Transform myt;

    public UnityEngine.GameObject aa;

    public purate()
    {
    }

    public virtual void Awake()
    {
        this.myt = ((UnityEngine.Component)this).transform;
        // Starts hidden with its collider off, so it can't be collected before check reveals it.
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
        // Turns 16 degrees per second about the world y angle on every fixed step, whether hidden
        // or shown.
        float angle = this.myt.eulerAngles.y + 16 * UnityEngine.Time.deltaTime;
        UnityEngine.Vector3 vector3_1 = this.myt.eulerAngles;
        vector3_1.y = angle;
        this.myt.eulerAngles = vector3_1;
    }

    public virtual void check()
    {
        // Once able is true, later polls skip the reveal, so the sound plays one time.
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
