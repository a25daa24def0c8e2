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
        // able is cleared on a hit, so hits in the next quarter second do not reverse it again.
        bool flag = other.gameObject.tag == "mine" && this.able;
        if (flag)
        {
            print(" hit roto mine");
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
