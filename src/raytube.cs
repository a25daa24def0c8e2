/*
 * Switches a ray effect on or off by range. check, polled each second from Main, measures the
 * distance to target and calls goray when it is under max, or noray otherwise.
 */
using System;

[Serializable]
public class raytube : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;

    public float dist;

    public float max;

    public bool aa;

    public raytube()
    {
    }

    public virtual void check()
    {
        this.dist = UnityEngine.Vector3.Distance(this.target.position, ((UnityEngine.Component)this).transform.position);
        // A distance equal to max counts as out of range: with max 50, a distance of 49.9 shows
        // the ray and 50 hides it.
        if (!(this.dist >= this.max))
            this.goray();
        else
            this.noray();
    }

    public virtual void goray()
    {
        // The renderer's enabled state doubles as the on/off flag, so sound and tag change only on
        // a switch. The ray carries the enemybot tag while shown and Untagged while hidden.
        if (!((UnityEngine.Component)this).renderer.enabled)
        {
            if (this.aa)
                ((UnityEngine.Component)this).audio.Play();
            ((UnityEngine.Component)this).renderer.enabled = true;
            ((UnityEngine.Component)this).gameObject.tag = "enemybot";
        }
    }

    public virtual void noray()
    {
        bool v = true;
        if (((UnityEngine.Component)this).renderer.enabled == v)
        {
            // aa decides whether this ray has sound; when it is set, the audio stops as the ray
            // turns off.
            if (this.aa)
                ((UnityEngine.Component)this).audio.Stop();
            this.gameObject.renderer.enabled = false;
            ((UnityEngine.Component)this).gameObject.tag = "Untagged";
        }
    }

    public virtual void Main()
    {
        this.InvokeRepeating("check", (float)1, (float)1);
    }
}
