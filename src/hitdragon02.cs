/*
 * Works like hitdragon for one part of a boss, counting missile contacts until hitlimit, then
 * scoring the part and testing for a boss kill after three frames. It differs in that every part
 * scores into boss2hits whatever its whichdragon, while whichdragon still picks how bosskills
 * changes. A boss kill raises bosskills and enemykill, plays the message, spawns the explosion and
 * destroys parenty, and the level ends through the gems component once gems and boss kills both
 * meet their targets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hitdragon02 : MonoBehaviour
{
    public float bosshitlimit;

    public ParticleSystem part;

    public float gemlimit;

    public float ttlbosses;

    public gems other;

    public int whichdragon;

    public float a;

    public float hitlimit;

    public bool once;

    public bool end;

    public string taggy;

    public GameObject message;

    public GameObject parenty;

    public GameObject explo;

    public GameObject xplo;

    public GameObject hud;

    /// <summary>
    /// Each instance zeroes all four shared counters, including bosshits, which this script never
    /// raises.
    /// </summary>
    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosskills = 0;
        spmaster.bosshits = 0;
        spmaster.boss2hits = 0;
    }

    public virtual void Start()
    {

    }

    public virtual void OnTriggerEnter(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !end)
        {
            a += 1;
            StartCoroutine(check());
        }
    }

    /// <summary>
    /// A missile that enters and then leaves counts twice, once here and once in OnTriggerEnter.
    /// </summary>
    public virtual void OnTriggerExit(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !end)
        {
            a += 1;
            StartCoroutine(check());
        }
    }

    public virtual IEnumerator check()
    {
        // Until a reaches hitlimit, each hit only moves the HUD texture to its middle offset.
        if (!(a >= hitlimit))
        {
            hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        }

        if (!(a < hitlimit))
        {
            if (!once)
            {
                hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
                // end blocks further trigger counting, and once blocks a second scoring if two
                // checks are pending.
                end = true;
                spmaster.boss2hits++;
                once = true;
                part.Play();
                print("play smoke");
                Instantiate(xplo, transform.position, transform.rotation);
                // The three-frame wait lets parts scoring in those frames raise boss2hits before
                // the test reads it.
                yield return null;
                yield return null;
                yield return null;
                // The kill test reads boss2hits, so all parts using this script share a single
                // limit. Only the first part to find its boss at the limit kills it.
                if (!(spmaster.boss2hits < bosshitlimit) && parenty != spmaster.killedboss)
                {
                    spmaster.killedboss = parenty;
                    // A first kill sets bosskills to 1 and any later kill sets it to 2, since the
                    // >= 1 tests run before the == 0 tests; this code never raises bosskills above
                    // 2.
                    if (whichdragon == 1 && spmaster.bosskills >= 1)
                    {
                        spmaster.bosskills = 2;
                    }

                    if (whichdragon == 2 && spmaster.bosskills >= 1)
                    {
                        spmaster.bosskills = 2;
                    }

                    if (whichdragon == 1 && spmaster.bosskills == 0)
                    {
                        spmaster.bosskills = 1;
                    }

                    if (whichdragon == 2 && spmaster.bosskills == 0)
                    {
                        spmaster.bosskills = 1;
                    }

                    spmaster.enemykill++;
                    message.GetComponent<Animation>().Play("message2");
                    Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
                    if (!(spmaster.gemcount < gemlimit))
                    {
                        if (!(spmaster.bosskills < ttlbosses))
                        {
                            // levelend makes nextleveldelay run only once; other here is the gems
                            // field, hidden inside the trigger handlers by their parameter.
                            if (!spmaster.levelend)
                            {
                                spmaster.levelend = true;
                                other.nextleveldelay();
                            }
                        }
                    }

                    Destroy(parenty);
                }
            }
        }
    }
}
