/*
 * Drives one plane's smoke emitters and visibility from this object's horizontal scale. Start
 * waits three frames, then uses the object's tag to find player one's or player two's smoke
 * objects and plane. Main schedules check every quarter second. A scale up to 0.25 turns smoke on,
 * a scale of exactly 0 hides the plane, and a scale of exactly 1 shows it again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class smokep1 : MonoBehaviour
{

public GameObject smoke1;

public GameObject smoke2;

public float ss;

public GameObject plane;

    public IEnumerator Start()
    {
        // The skipped frames give the tagged smoke and plane objects time to appear before the
        // lookups run.
        yield return null;
        yield return null;
        yield return null;

        if (gameObject.tag == "damagep1")
        {
            smoke1 = GameObject.FindWithTag("p1smoke1");
            smoke2 = GameObject.FindWithTag("p1smoke2");
            plane = GameObject.FindWithTag("Player");
        }

        if (gameObject.tag == "damagep2")
        {
            smoke1 = GameObject.FindWithTag("p2smoke1");
            smoke2 = GameObject.FindWithTag("p2smoke2");
            plane = GameObject.FindWithTag("enemyplane");
        }
    }

    public virtual void check()
    {
        ss = transform.localScale.x;

        if (ss > 0 && ss <= 0.25f)
        {
            smoke1.particleEmitter.emit = true;
            smoke2.particleEmitter.emit = true;
        }

        // Exact float comparison: only a scale of precisely 0 hides the plane, and 0.001 only
        // turns smoke on.
        if (ss == 0.0f)
        {
            smoke1.particleEmitter.emit = false;
            smoke2.particleEmitter.emit = false;
            plane.renderer.enabled = false;
        }

        if (ss > 0.25f)
        {
            smoke1.particleEmitter.emit = false;
            smoke2.particleEmitter.emit = false;
        }

        // Only a scale of exactly 1.0 shows the plane again, so a partly restored scale such as
        // 0.5 leaves it hidden.
        if (ss == 1.0f)
        {
            plane.renderer.enabled = true;
        }
    }
    public virtual void Main()
    {
InvokeRepeating("check",0.25f,0.25f);
    }
}
