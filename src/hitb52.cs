/*
 * Tracks missile hits on one part of a boss and shows the progress on a HUD texture. When a part
 * reaches hitlimit, it counts once toward the shared spmaster.bosshits. When that total reaches
 * bosshitlimit, the boss dies through otherscript.godie. If enough gems are held and enough bosses
 * are down, the next level loads after 3 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hitb52 : MonoBehaviour
{
    public float a;
    public float bosshitlimit;
    public float hitlimit;
    public float gemlimit;
    public float ttlbosses;
    public bool once;
    public ParticleSystem part;
    public string taggy;
    public GameObject message;
    public GameObject parenty;
    public GameObject plane;
    public gems other;
    public GameObject explo;
    public GameObject xplo;
    public dieplane otherscript;
    public GameObject hud;

    public hitb52()
    {
    }

    public virtual void Awake()
    {
        // Every part resets the shared boss counters on load, before any hit is counted.
        spmaster.airshiphits = 0;
        spmaster.bosshits = 0;
        spmaster.bosskills = 0;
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
        if (taggy == "missile")
        {
            // Exit also counts, so a missile passing straight through adds 2 to a; with hitlimit
            // 6, three such missiles finish the part.
            a += 1;
            StartCoroutine(check());
        }
    }

    public virtual IEnumerator check()
    {
        if (!(a >= hitlimit))
            hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        if (!(a < hitlimit) && !once)
        {
            hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
            spmaster.bosshits++;
            gameObject.renderer.enabled = true;
            once = true;
            part.Play();
            Instantiate(xplo, parenty.transform.position, parenty.transform.localRotation);
            yield return null;
            yield return null;
            yield return null;
            gameObject.renderer.enabled = true;
            // Only the first part to find the boss at the limit kills it; the others are not
            // destroyed with it, so this also holds for parts finished later.
            if (!(spmaster.bosshits < bosshitlimit) && parenty != spmaster.killedboss)
            {
                spmaster.killedboss = parenty;
                // When gems are short, the message is queued for 4 s, and gomessage checks again,
                // so gems collected in the meantime suppress it.
                if (!(spmaster.gemcount >= gemlimit))
                    Invoke("gomessage", 4);
                spmaster.bosskills++;
                spmaster.enemykill++;
                print("airship destroyed");
                otherscript.godie();
                if (!(spmaster.gemcount < gemlimit) && !(spmaster.bosskills < ttlbosses) && !spmaster.levelend)
                {
                    // levelend stops a second part or boss from loading the next level again.
                    spmaster.levelend = true;
                    yield return new WaitForSeconds(3);
                    other.nextlevel();
                }
            }
        }
    }

    public virtual void gomessage()
    {
        if (!(spmaster.gemcount >= gemlimit))
            message.animation.Play("message2");
    }

    public virtual void Main()
    {
    }
}
