/*
 * Counts hits from objects tagged "missile". Once the count passes robohitlimit, it waits one
 * second, sets spmaster.robotdie, spawns the death prefab five units below this object and
 * destroys parent.
 */
using System;
using UnityEngine;

[Serializable]
public class laserkill : MonoBehaviour
{
    public GameObject death;

    public GameObject parent;

    public int robohit;

    public float robohitlimit;

    public bool once;

    public virtual void Start()
    {
    }

    public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "missile";
        if (flag)
        {
            robohit++;
            // The int count is compared with the float limit. With robohitlimit 3, the fourth
            // missile makes robohit 4 > 3 and starts die, and once stops later hits from starting
            // it again.
            bool flag2 = !(robohit <= robohitlimit) && !once;
            if (flag2)
            {
                once = true;
                this.StartCoroutine(this.die());
            }
            yield return null;
            yield return null;
        }
    }

    /// <summary>
    /// The death prefab takes this transform's position (offset -5 on y) and rotation, then parent
    /// is destroyed.
    /// </summary>
    public virtual System.Collections.IEnumerator die()
    {
        yield return new WaitForSeconds(1f);
        spmaster.robotdie = true;

        UnityEngine.Object.Instantiate(this.death, transform.position + new Vector3(0f, -5f, 0f), transform.rotation);
        UnityEngine.Object.Destroy(parent);
    }
}
