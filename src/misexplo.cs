/*
 * A missile that destroys itself after 7 seconds and arms after a quarter second. Once armed, its
 * first contact with anything not tagged "Player", "waypoint" or "missile" spawns xplo at its
 * position. It then destroys the missile four frames later.
 */
using System;
using UnityEngine;

[Serializable]
public class misexplo : MonoBehaviour
{
    public GameObject xplo;

    public bool arm;

    public bool once;

    public virtual System.Collections.IEnumerator Start()
    {
        // The 7-second destroy is scheduled before the wait, so it still happens if the missile
        // never hits anything.
        UnityEngine.Object.Destroy(gameObject, 7f);
        yield return new WaitForSeconds(0.25f);
        arm = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        bool finalm = true;
        // finalm is always true, so this simply tests arm. The once flag keeps a contact during
        // the four-frame gap from spawning a second blast.
        bool flag = this.arm == finalm && other.gameObject.tag != "Player" && !this.once && other.gameObject.tag != "waypoint" && other.gameObject.tag != "missile";
        if (flag)
        {
            this.once = true;
            UnityEngine.Object.Instantiate(this.xplo, transform.position, transform.rotation);
            this.StartCoroutine(this.destro());
        }
    }

    public virtual System.Collections.IEnumerator destro()
    {
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        UnityEngine.Object.Destroy(gameObject);
    }
}
