/*
 * Main schedules check once a second, and check calls the virtual opendoor whenever target is
 * closer than max. A distance exactly equal to max does not count.
 */
using System;
using UnityEngine;

[Serializable]
public class letpass : MonoBehaviour
{
    public Transform target;

    public float dist;

    public float max;

    public virtual void check()
    {
        this.dist = Vector3.Distance(this.target.position, transform.position);
        bool flag = this.dist >= this.max;
        if (!flag)
        {
            this.opendoor();
        }
    }

    public virtual void opendoor()
    {
    }

    public virtual void Main()
    {
        InvokeRepeating("check", 1f, 1f);
    }
}
