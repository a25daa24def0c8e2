/*
 * Scores one part of an airship once missile contacts on it reach hitlimit, counting scored parts
 * in the shared spmaster.airshiphits2, and destroys the airship when enough parts are counted.
 * There is no HUD update and no end flag, so a keeps rising after the limit, but once stops a part
 * from being counted again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hitdragon2 : MonoBehaviour
{
    public ParticleSystem part;

    public float a;

    public float hitlimit;

    public bool once;

    public string taggy;

    public GameObject message;

    public GameObject parenty;

    public GameObject explo;

    public GameObject xplo;

    public virtual void Awake()
    {
        // Every instance resets the shared part count, so a part added later also clears the count
        // built so far.
        spmaster.airshiphits2 = 0;
    }

    public virtual void Start()
    {

    }

    public virtual void OnTriggerEnter(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile")
        {
            a += 1;
            StartCoroutine(check());
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        taggy = other.gameObject.tag;
        // Leaving the trigger counts as a hit too, so one missile passing through adds 2 to a.
        if (taggy == "missile")
        {
            a += 1;
            StartCoroutine(check());
        }
    }

    public virtual IEnumerator check()
    {
        if (!(a < hitlimit))
        {
            if (!once)
            {
                spmaster.airshiphits2++;
                once = true;
                part.Play();
                Instantiate(xplo, transform.position, transform.rotation);
                // Three frames pass so parts scored in those frames are included before the shared
                // count is tested.
                yield return null;
                yield return null;
                yield return null;
                // The airship is destroyed when 11 parts have been counted. This number is fixed
                // here and not set in the Inspector. Only the first part to find it there kills it.
                if (spmaster.airshiphits2 >= 11 && parenty != spmaster.killedboss)
                {
                    spmaster.killedboss = parenty;
                    message.GetComponent<Animation>().Play("message2");
                    print("airship destroyed");
                    Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
                    Destroy(parenty);
                }
            }
        }
    }
}
