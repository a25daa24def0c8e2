/*
 * A cluster power-up with a fixed 35 second effect that spins about z. It starts hidden with its
 * collider off. check, polled each second from Main, reveals it with a sound once
 * spmaster.gemcount reaches ableongemcount. When the SpaceCraft touches it, the code sets
 * mpmaster.pucluster, hides the pickup and starts destro.
 */
using System;
using System.Collections;

[Serializable]
public class puclusterventosus : UnityEngine.MonoBehaviour
{
    public int ableongemcount;

    public bool able;

    public UnityEngine.Transform myt;

    public UnityEngine.GameObject aa;

    public puclusterventosus()
    {
    }

    public virtual void Awake()
    {
        this.myt = ((UnityEngine.Component)this).transform;
        // Clearing the shared flag here resets any cluster effect that was left raised before this
        // object woke.
        mpmaster.pucluster = false;
        ((UnityEngine.Component)this).renderer.enabled = false;
        ((UnityEngine.Component)this).gameObject.collider.enabled = false;
    }

    public virtual IEnumerator destro()
    {
        // The effect lasts 35 seconds from pickup. Then the flag is lowered and the whole
        // GameObject, this script included, is destroyed.
        yield return (object)new UnityEngine.WaitForSeconds((float)35);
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
            this.StartCoroutine_Auto(this.destro());
        }
    }

    public virtual void FixedUpdate()
    {
        // Spins only while the renderer counts as visible to a camera, so it stays still off
        // screen; the rate is 16 degrees per second about z.
        if (((UnityEngine.Component)this).renderer.isVisible)
        {
            float angle = this.myt.eulerAngles.z + 16 * UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 vector3_1 = this.myt.eulerAngles;
            vector3_1.z = angle;
            this.myt.eulerAngles = vector3_1;
        }
    }

    public virtual void check()
    {
        // able stops a second reveal and a repeated sound on later polls.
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
