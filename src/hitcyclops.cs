/*
 * Counts missile hits on one boss part in the same way as hitb52, but also flashes the glo
 * particles on every counted hit and handles the kill itself. When a part reaches hitlimit, it
 * adds to spmaster.bosshits. Once that total reaches bosshitlimit, the parent object is destroyed.
 * The player then either gets the message to collect more gems or, with enough gems, moves on
 * through other.nextleveldelay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hitcyclops : MonoBehaviour
{
    public float a;
    public float hitlimit;
    public bool once;
    public ParticleSystem part;
    public string taggy;
    public GameObject message;
    public GameObject parenty;
    public GameObject explo;
    public ParticleSystem glo;
    public float gemlimit;
    public float ttlbosses;
    public int bosshitlimit;
    public GameObject xplo;
    public gems other;
    public GameObject hud;

    public hitcyclops()
    {
    }

    public virtual void Awake()
    {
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
            a += 1;
            StartCoroutine(check());
        }
    }

    public virtual void damage()
    {
        gameObject.renderer.enabled = true;
    }

    public virtual IEnumerator check()
    {
        // Once the part is finished, the HUD stays at the 0.66 offset.
        if (!once)
            hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.33f, 0));
        glo.Play();
        if (!(a < hitlimit) && !once)
        {
            hud.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.66f, 0));
            spmaster.bosshits++;
            // damage re-enables the renderer half a second later, in addition to the enable after
            // three frames.
            Invoke("damage", 0.5f);
            once = true;
            part.Play();
            Instantiate(xplo, transform.position, transform.rotation);
            yield return null;
            yield return null;
            yield return null;
            gameObject.renderer.enabled = true;
            // Only the first part to find the boss at the limit kills it.
            if (spmaster.bosshits >= bosshitlimit && parenty != spmaster.killedboss)
            {
                spmaster.killedboss = parenty;
                spmaster.bosskills++;
                spmaster.enemykill++;
                Destroy(parenty);
                // When gems are short, the message plays now and again after 4 s, if gems are
                // still short at that point.
                if (!(spmaster.gemcount >= gemlimit))
                {
                    print("boss dead get more gems");
                    Invoke("gomessage", 4);
                    gomessage();
                }
                // With enough gems, the first boss killed here starts the level change; no boss
                // count is checked.
                if (!(spmaster.gemcount < gemlimit))
                {
                    print("boss dead have gems go next level");
                    message.animation.Play("message2");
                    gonext();
                }
                print("airship destroyed");
            }
        }
        // This runs for every counted hit, finished or not, and ends the glow 1 s later.
        yield return new WaitForSeconds(1);
        glo.Stop();
    }

    public virtual void gonext()
    {
        print("go other.nextleveldelay();");
        other.nextleveldelay();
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
