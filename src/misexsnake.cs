/*
 * A missile that destroys itself after 5 seconds and arms after a quarter second. Once armed,
 * touching an object tagged "mine" spawns xplo at its position and destroys the missile four
 * frames later.
 */
using System;
using UnityEngine;

[Serializable]
public class misexsnake : MonoBehaviour
{
    public GameObject xplo;

    public bool arm;

    public bool once;

    public virtual System.Collections.IEnumerator Start()
    {
        // The 5-second destroy is scheduled before the wait, so it happens even if no mine is ever
        // touched.
        UnityEngine.Object.Destroy(gameObject, 5f);
        yield return new WaitForSeconds(0.25f);
        arm = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // finalm is always true, so the test below only checks that arm is set.
        bool finalm = true;
        // once makes only the first mine contact spawn a blast.
        bool flag = this.arm == finalm && !this.once && other.gameObject.tag == "mine";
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
