/*
 * Gives a respawning helicopter a hit threshold. It starts hidden for 3 s, then counts missile
 * hits. When the hits pass spmaster.helihitlimit, the kill is scored and an explosion spawns. root
 * then moves to a spawner that has been turned 22 degrees further about its parent, and the model
 * reappears after the spawn animation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class helidie : MonoBehaviour
{
    public Transform root;
    public bool once;
    public GameObject xplo;
    public int hits;
    public GameObject viz;
    public Transform spawner;
    public Transform spawnerparent;
    public helispawnanim spawnanim;

    public helidie()
    {
    }

    public virtual void Awake()
    {
        collider.enabled = false;
        viz.renderer.enabled = false;
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        collider.enabled = true;
        viz.renderer.enabled = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "missile" && !once)
            check();
    }

    public virtual IEnumerator explo()
    {
        spmaster.enemykill++;
        Instantiate(xplo, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.2f);
        viz.renderer.enabled = false;
        yield return new WaitForSeconds(0.5f);
        float i = spawnerparent.transform.eulerAngles.y + 22;
        Vector3 go = spawnerparent.transform.eulerAngles;
        go.y = i;
        spawnerparent.transform.eulerAngles = go;
        root.transform.position = spawner.position;
        // The model stays hidden for 6 s in total, from 0.2 s to 6.2 s after the kill.
        yield return new WaitForSeconds(2.5f);
        StartCoroutine(spawnanim.spawn());
        yield return new WaitForSeconds(3);
        viz.renderer.enabled = true;
    }

    public virtual void check()
    {
        hits++;
        // Example: with helihitlimit 3, the fourth hit triggers explo, and hits restarts from 0
        // for the next life.
        if (hits > spmaster.helihitlimit)
        {
            hits = 0;
            StartCoroutine(explo());
        }
    }

    public virtual void Main()
    {
    }
}
