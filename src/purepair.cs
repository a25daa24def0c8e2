/*
 * A repair pickup appears with a sound once spmaster.gemcount reaches ableongemcount; check polls
 * for this every second after Main runs. When the SpaceCraft touches it, the code calls repair
 * once on the linked spdamage, hides the pickup and plays aa's sound. It sets no mpmaster flag;
 * once guards the repair and able guards the reveal.
 */
using System;
using System.Collections;

[Serializable]
public class purepair : UnityEngine.MonoBehaviour
{
    public int ableongemcount;

    public bool able;

    public UnityEngine.Transform myt;

    public UnityEngine.GameObject aa;

    public bool once;

    public spdamage dammy;

    public purepair()
    {
    }

    public virtual void Awake()
    {
        this.myt = ((UnityEngine.Component)this).transform;
        ((UnityEngine.Component)this).renderer.enabled = false;
        ((UnityEngine.Component)this).gameObject.collider.enabled = false;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // once limits the repair to a single call for this object, whatever trigger events come
        // later.
        if (((UnityEngine.Component)other).gameObject.tag == "SpaceCraft" && !this.once)
        {
            this.dammy.repair();
            this.once = true;
            ((UnityEngine.Component)this).renderer.enabled = false;
            ((UnityEngine.Component)this).gameObject.collider.enabled = false;
            this.StopCoroutine("check");
            this.aa.audio.Play();
            UnityEngine.MonoBehaviour.print((object)" pu REPAIR !");
        }
    }

    /// <summary>
    /// Removes the whole GameObject half a second after the coroutine is started.
    /// </summary>
    public virtual IEnumerator destro()
    {
        yield return (object)new UnityEngine.WaitForSeconds(0.5f);
        UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
    }

    public virtual void FixedUpdate()
    {
        // Spins 16 degrees per second about y, only while a camera sees the renderer.
        if (((UnityEngine.Component)this).renderer.isVisible)
        {
            float angle = this.myt.eulerAngles.y + 16 * UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 vector3_1 = this.myt.eulerAngles;
            vector3_1.y = angle;
            this.myt.eulerAngles = vector3_1;
        }
    }

    public virtual void check()
    {
        // Once able is set, later polls leave the pickup alone.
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
