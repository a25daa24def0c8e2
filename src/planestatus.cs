/*
 * Turns a pair of smoke particle emitters on or off from this object's horizontal scale. Start
 * waits three frames, then uses this object's tag to find player one's or player two's smoke
 * objects and plane and records which player it belongs to in ismine. Main schedules check every
 * quarter second to compare the scale against the thresholds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class planestatus : MonoBehaviour
{

public GameObject smoke1;

public GameObject smoke2;

public float ss;

public GameObject plane;

public GameObject enemyplane;

    public IEnumerator Start()
    {
        // Three skipped frames give the tagged smoke and plane objects time to appear before
        // FindWithTag looks for them.
        yield return null;
        yield return null;
        yield return null;

        if (gameObject.tag == "damagep1")
        {
            smoke1 = GameObject.FindWithTag("p1smoke1");
            smoke2 = GameObject.FindWithTag("p1smoke2");
            plane = GameObject.FindWithTag("Player");
            ismine = true;
        }

        if (gameObject.tag == "damagep2")
        {
            smoke1 = GameObject.FindWithTag("p2smoke1");
            smoke2 = GameObject.FindWithTag("p2smoke2");
            plane = GameObject.FindWithTag("enemyplane");
            ismine = false;
        }
    }
    public bool ismine;

    public virtual void check()
    {
        // The X scale is the only input: 0.2 turns smoke on, while 0 or 0.5 turns it off.
        ss = transform.localScale.x;

        // A negative scale matches none of the tests, so the emitters keep their last state.
        if (ss > 0 && ss <= 0.25f)
        {
            smoke1.particleEmitter.emit = true;
            smoke2.particleEmitter.emit = true;
        }

        if (ss == 0.0f)
        {
            smoke1.particleEmitter.emit = false;
            smoke2.particleEmitter.emit = false;
        }

        if (ss > 0.25f)
        {
            smoke1.particleEmitter.emit = false;
            smoke2.particleEmitter.emit = false;
        }

        if (ss == 1.0f)
        {
        }
    }
    public virtual void Main()
    {
// Once Main runs, check repeats every 0.25 seconds after a 0.25-second delay.
InvokeRepeating("check",0.25f,0.25f);
    }
}
