using System;
using UnityEngine;

/// <summary>
/// Reverses the rotating mine on hitting a "mine", with a short lockout.
/// </summary>
[Serializable]
public class mineroto : MonoBehaviour
{
    public bool able;

    public rotomine rotomain;

    public virtual void Start()
    {
        this.able = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "mine";
        if (flag)
        {
            print(" hit roto mine");
            // able is cleared here but not checked before changedir, so hits in the quarter second
            // still call it.
            this.rotomain.changedir();
            this.able = false;
            this.StartCoroutine(this.reset());
        }
    }

    public virtual System.Collections.IEnumerator reset()
    {
        // After 0.25 seconds able is true again.
        yield return new WaitForSeconds(0.25f);
        able = true;
    }
}
