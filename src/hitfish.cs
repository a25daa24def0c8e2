/*
 * Handles one part of a fish boss whose parts are linked in pairs through otherfishhit. Missile
 * contacts raise a; when a part reaches hitlimit it scores one shared bosshits point, calls
 * matchhit on its partner so the partner is shown as damaged without scoring, and after three
 * frames tests whether bosshits has reached bosshitlimit. A fish kill records its yaw in
 * spmaster.fishroto, updates bosskills and enemykill, spawns the explosion at diepivot, and may
 * end the level by raising spmaster.level and calling nextlevel after three seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hitfish : MonoBehaviour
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

    public GameObject damage1;

    public GameObject damage2;

    public Transform diepivot;

    public hitfish otherfishhit;

    public GameObject hud;

    /// <summary>
    /// boss2hits is not reset here, unlike in the dragon scripts.
    /// </summary>
    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosskills = 0;
        spmaster.bosshits = 0;
    }

    public virtual void Start()
    {

    }

    public virtual void OnTriggerEnter(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !end)
        {
            // Only entering plays the hit sound, pitched at random between 0.8 and 1; exits still
            // count but stay silent.
            GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.8f, 1);
            GetComponent<AudioSource>().Play();
            a += 1;
            StartCoroutine(check());
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile" && !end)
        {
            a += 1;
            StartCoroutine(check());
        }
    }

    /// <summary>
    /// Puts this part in its final state without scoring: a set past the limit, end and once set,
    /// damage renderers shown and the particle played, so its own pending checks skip the scoring
    /// block and a pair adds only one to bosshits.
    /// </summary>
    public virtual void matchhit()
    {
        a = hitlimit + 1;
        end = true;
        if ((damage1 != null))
        {
            damage1.GetComponent<Renderer>().enabled = true;
        }

        if ((damage2 != null))
        {
            damage2.GetComponent<Renderer>().enabled = true;
        }

        once = true;
        part.Play();
        print("match hit");
    }

    public virtual IEnumerator check()
    {
        if (!(a >= hitlimit))
        {
            hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        }

        if (!(a < hitlimit))
        {
            if (!once)
            {
                hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
                // The partner is put in its final state before this part scores, so the same pair
                // cannot score a second time.
                otherfishhit.matchhit();
                end = true;
                spmaster.bosshits++;
                if ((damage1 != null))
                {
                    damage1.GetComponent<Renderer>().enabled = true;
                }

                if ((damage2 != null))
                {
                    damage2.GetComponent<Renderer>().enabled = true;
                }

                once = true;
                part.Play();
                print("play smoke");
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                // Only the first pair to find the fish at the limit kills it, even while the kill
                // below waits 3 seconds before destroying parenty.
                if (!(spmaster.bosshits < bosshitlimit) && parenty != spmaster.killedboss)
                {
                    spmaster.killedboss = parenty;
                    print("fish is dead");
                    spmaster.fishroto = parenty.transform.eulerAngles.y;
                    // As in the dragon scripts, bosskills goes from 0 to 1, then to 2, and stays
                    // there, because the >= 1 tests come first.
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
                    print(RuntimeServices.op_Addition("bosskills", spmaster.bosskills));
                    // The kill explosion is placed at diepivot rather than at parenty's position.
                    Instantiate(explo, diepivot.transform.position, diepivot.transform.rotation);
                    if (!(spmaster.gemcount < gemlimit))
                    {
                        if (!(spmaster.bosskills < ttlbosses))
                        {
                            if (!spmaster.levelend)
                            {
                                spmaster.levelend = true;
                                // The level number rises at once while the scene change waits 3
                                // seconds; parenty is destroyed only after that wait, or right
                                // away when the level does not end.
                                spmaster.level++;
                                yield return new WaitForSeconds(3);
                                other.nextlevel();
                            }
                        }
                    }

                    Destroy(parenty);
                }
            }
        }
    }
}
