/*
 * A cluster power-up stays hidden and untouchable until spmaster.gemcount reaches ableongemcount,
 * then appears with a sound and spins. Main sets up a once-a-second poll of check, which does the
 * reveal. When the SpaceCraft touches it, the code raises mpmaster.pucluster, hides the pickup and
 * starts destro. After n seconds destro lowers the flag and destroys the object. The other cluster
 * pickup writes the same mpmaster flag, and Awake clears it.
 */
using System;
using System.Collections;

[Serializable]
public class pucluster : UnityEngine.MonoBehaviour
{
    public int ableongemcount;

    public bool able;

    public UnityEngine.Transform myt;

    public UnityEngine.GameObject aa;

    public int n;

    public pucluster()
    {
    }

    public virtual void Awake()
    {
        // n is the effect's lifetime in seconds: 60 on level 14 and 35 on any other level.
        if (spmaster.level == 14)
            this.n = 60;
        else
            this.n = 35;
        this.myt = ((UnityEngine.Component)this).transform;
        mpmaster.pucluster = false;
        ((UnityEngine.Component)this).renderer.enabled = false;
        ((UnityEngine.Component)this).gameObject.collider.enabled = false;
    }

    public virtual IEnumerator destro()
    {
        yield return (object)new UnityEngine.WaitForSeconds((float)this.n);
        mpmaster.pucluster = false;
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "SpaceCraft")
        {
            mpmaster.pucluster = true;
            ((UnityEngine.Component)this).renderer.enabled = false;
            ((UnityEngine.Component)this).gameObject.collider.enabled = false;
            this.aa.audio.Play();
            UnityEngine.MonoBehaviour.print((object)" pu cluster !");
            // The object stays alive, hidden and with its collider off, until destro finishes;
            // destroying it earlier would cancel the timer that lowers the flag.
            this.StartCoroutine_Auto(this.destro());
        }
    }

    public virtual void FixedUpdate()
    {
        // Turns 16 degrees per second about y. Inside FixedUpdate, deltaTime is the fixed step, so
        // a 0.02 second step adds 0.32 degrees.
        float angle = this.myt.eulerAngles.y + 16 * UnityEngine.Time.deltaTime;
        UnityEngine.Vector3 vector3_1 = this.myt.eulerAngles;
        vector3_1.y = angle;
        this.myt.eulerAngles = vector3_1;
    }

    public virtual void check()
    {
        // able keeps the reveal and its sound to a single time, even though check keeps being
        // invoked every second.
        if (spmaster.gemcount >= this.ableongemcount && !this.able)
        {
            ((UnityEngine.Component)this).audio.Play();
            this.able = true;
            ((UnityEngine.Component)this).renderer.enabled = true;
            ((UnityEngine.Component)this).gameObject.collider.enabled = true;
            this.StopCoroutine("check");
        }
    }

    public virtual void Main()
    {
        this.InvokeRepeating("check", (float)1, (float)1);
    }
}
