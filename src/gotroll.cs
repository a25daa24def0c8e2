/*
 * Starts a troll's walk cycle after a random delay, and roars once when the player enters its
 * trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gotroll : MonoBehaviour
{
    public GameObject troll;
    public float sp;
    public bool once;

    public gotroll()
    {
        sp = 0.8f;
    }

    public virtual IEnumerator Start()
    {
        // This is the integer overload of Random.Range, so the delay is a whole 0 to 3 seconds.
        yield return new WaitForSeconds(Random.Range(0, 4));
        troll.animation["step"].speed = sp;
        troll.animation["leftright"].speed = sp;
        troll.animation.Play("idle");
        StartCoroutine(go());
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !once)
        {
            // once is not cleared here, so each instance roars at most once, at a pitch between
            // 0.8 and 1.
            once = true;
            audio.pitch = Random.Range(0.8f, 1);
            audio.Play();
            print("roar");
        }
    }

    public virtual IEnumerator go()
    {
        troll.animation.Play("step");
        yield return new WaitForSeconds(1.2f);
        troll.animation.Play("leftright");
    }

    public virtual void Main()
    {
    }
}
