/*
 * Handles one part of a boss that can be struck continuously, since OnTriggerStay counts a hit on
 * every physics step a missile stays inside. Each hit flashes the glo particle for one second;
 * once a reaches hitlimit the part turns on its halo and renderer, disables its own collider and
 * adds one to spmaster.bosshits. The first part to find bosshits at bosshitlimit kills the boss,
 * guarded by spmaster.isbossdieing, and the gem count then decides between showing the message and
 * starting the next level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class hitoct : MonoBehaviour
{
    public ParticleSystem part;

    public float hitlimit;

    public bool once;

    public float gemlimit;

    public float ttlbosses;

    public int bosshitlimit;

    public gems other;

    public GameObject hud;

    public float a;

    public string taggy;

    public GameObject message;

    public GameObject parenty;

    public GameObject explo;

    public ParticleSystem glo;

    public GameObject xplo;

    public virtual void Awake()
    {
        spmaster.airshiphits = 0;
        spmaster.bosshits = 0;
        spmaster.bosskills = 0;
        spmaster.isbossdieing = false;
    }

    public virtual void Start()
    {

    }

    public virtual void OnTriggerStay(Collider other)
    {
        taggy = other.gameObject.tag;
        if (taggy == "missile")
        {
            a += 1;
            StartCoroutine(check());
        }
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
        if (taggy == "missile")
        {
            a += 1;
            StartCoroutine(check());
        }
    }

    /// <summary>
    /// Called by Invoke half a second after the part is scored, to show this part's renderer.
    /// </summary>
    public virtual void damage()
    {
        gameObject.GetComponent<Renderer>().enabled = true;
    }

    public virtual IEnumerator check()
    {
        // Unlike the dragon scripts, the middle HUD offset is set on every hit until the part
        // scores, not by comparing a with hitlimit.
        if (!once)
        {
            hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        }

        glo.Play();
        if (!(a < hitlimit))
        {
            if (!once)
            {
                hud.GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
                // The Halo component is fetched by its type name and enabled through the Boo
                // runtime's property setter.
                RuntimeServices.SetProperty(GetComponent("Halo"), "enabled", true);
                // Disabling the collider ends further trigger calls on this part, so no more hits
                // reach it.
                GetComponent<Collider>().enabled = false;
                spmaster.bosshits++;
                Invoke("damage", 0.5f);
                once = true;
                part.Play();
                Instantiate(xplo, transform.position, transform.rotation);
                yield return null;
                yield return null;
                yield return null;
                gameObject.GetComponent<Renderer>().enabled = true;
                if (!(spmaster.bosshits < bosshitlimit))
                {
                    if (!spmaster.isbossdieing)
                    {
                        spmaster.isbossdieing = true;
                        spmaster.bosskills++;
                        spmaster.enemykill++;
                        // Only the gem count is tested: below gemlimit the message plays,
                        // otherwise nextleveldelay runs; ttlbosses and levelend are not read here.
                        if (!(spmaster.gemcount >= gemlimit)) gomessage();
                        if (!(spmaster.gemcount < gemlimit)) other.nextleveldelay();
                        print("airship destroyed");
                        Instantiate(explo, parenty.transform.position, parenty.transform.rotation);
                        Destroy(parenty);
                    }
                }
            }
        }

        // Each check stops glo one second after its own hit, so an earlier check can stop the glow
        // while a later hit's second is still running.
        yield return new WaitForSeconds(1);
        glo.Stop();
    }

    public virtual void gomessage()
    {
        if (!(spmaster.gemcount >= gemlimit))
        {
            message.GetComponent<Animation>().Play("message2");
        }
    }
}
