/*
 * Counts missile contacts on one part of a dragon boss and, once the part has taken hitlimit hits,
 * scores it in the shared static counters on spmaster. Each trigger event starts a check
 * coroutine, which updates the HUD texture, scores the part once, waits three frames and then
 * tests whether the boss as a whole has reached bosshitlimit scored parts. A boss kill raises
 * bosskills and enemykill, and when gems and boss kills both reach their targets the level end is
 * started through the gems component.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hitdragon : MonoBehaviour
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
    /// Every instance zeroes the shared counters, so a part created after others have scored also
    /// clears the counts they built up.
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
    /// Exit counts as well as enter, so a missile that passes through the trigger adds 2 to a.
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
        // Below the limit the HUD shows its middle offset; e.g. with hitlimit 3, hits 1 and 2 land
        // here and hit 3 goes to the block below.
        if (!(a >= hitlimit))
        {
            hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        }

        if (!(a < hitlimit))
        {
            // once keeps a part from scoring twice when several checks are pending, and end stops
            // the trigger handlers from starting more checks.
            if (!once)
            {
                hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
                end = true;
                if (whichdragon == 1)
                {
                    spmaster.bosshits++;
                }

                if (whichdragon == 2)
                {
                    spmaster.boss2hits++;
                }

                once = true;
                part.Play();
                print("play smoke");
                Instantiate(xplo, transform.position, transform.rotation);
                // Waiting three frames lets other parts that score in those frames add to the
                // shared count before the kill test reads it.
                yield return null;
                yield return null;
                yield return null;
                // The boss counts as killed only when its dragon's count (bosshits for whichdragon 1
                // parts, boss2hits for whichdragon 2), shared by all its parts, reaches bosshitlimit.
                // Only the first part to find its boss at the limit kills it.
                if (!((whichdragon == 2 ? spmaster.boss2hits : spmaster.bosshits) < bosshitlimit) && parenty != spmaster.killedboss)
                {
                    spmaster.killedboss = parenty;
                    // The two >= 1 tests run before the == 0 tests, so a kill moves bosskills from
                    // 0 to 1 and from 1 to 2, and later kills leave it at 2; a whichdragon other
                    // than 1 or 2 leaves it unchanged.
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
                            // field, which the trigger handlers hide with their parameter.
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
