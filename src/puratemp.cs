/*
 * A timed, respawning rate pickup with no gem requirement. check, polled every second from Main,
 * shows it whenever mpmaster.gamestart is set, mpmaster.purate is clear and no timeout is running.
 * If the SpaceCraft touches it while the rate effect is off, the code raises mpmaster.purate,
 * hides the pickup and starts a 60 second timeout. It can show again only after that timeout ends
 * and mpmaster.purate is clear.
 */
using System;
using System.Collections;

[Serializable]
public class puratemp : UnityEngine.MonoBehaviour
{
    public bool able;

    public UnityEngine.Transform myt;

    public UnityEngine.GameObject aa;

    public bool timeout;

    public puratemp()
    {
    }

    public virtual void Awake()
    {
        this.myt = ((UnityEngine.Component)this).transform;
        mpmaster.purate = false;
        ((UnityEngine.Component)this).renderer.enabled = false;
        ((UnityEngine.Component)this).gameObject.collider.enabled = false;
    }

    public virtual IEnumerator dotimeout()
    {
        // timeout stops check from showing the pickup again for 60 seconds after it is collected.
        yield return (object)new UnityEngine.WaitForSeconds((float)60);
        this.timeout = false;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // The purate test keeps a pickup from triggering again while the rate effect is already
        // on.
        if (((UnityEngine.Component)other).gameObject.tag == "SpaceCraft" && !mpmaster.purate)
        {
            mpmaster.purate = true;
            ((UnityEngine.Component)this).renderer.enabled = false;
            ((UnityEngine.Component)this).gameObject.collider.enabled = false;
            this.aa.audio.Play();
            UnityEngine.MonoBehaviour.print((object)" pu rate !");
            this.timeout = true;
            this.StartCoroutine_Auto(this.dotimeout());
        }
    }

    public virtual void FixedUpdate()
    {
        float angle = this.myt.eulerAngles.y + 16 * UnityEngine.Time.deltaTime;
        UnityEngine.Vector3 vector3_1 = this.myt.eulerAngles;
        vector3_1.y = angle;
        this.myt.eulerAngles = vector3_1;
    }

    public virtual void check()
    {
        if (mpmaster.gamestart && !mpmaster.purate && !this.timeout)
        {
            // This reveal plays no sound. Unlike the gem-gated pickups, it repeats on every poll
            // while the conditions hold, which only sets the same state again.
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
