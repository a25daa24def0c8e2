/*
 * Turns this object to face target on every LateUpdate while able. A once-a-second check started
 * by Main keeps able true only while target is nearer than rad. LateUpdate runs after every
 * Update, so the turn uses the target position set during this frame's Update calls.
 */
using System;
using UnityEngine;

[Serializable]
public class lookbeam : MonoBehaviour
{
    public Transform target;

    public float distance;

    public float height;

    public float heightDamping;

    public float rotationDamping;

    public float dist;

    public float rad;

    public bool able;

    public lookbeam()
    {
        this.distance = 10f;
        this.height = 5f;
        this.heightDamping = 2f;
        this.rotationDamping = 3f;
    }

    public virtual void LateUpdate()
    {
        bool flag = this.able;
        if (flag)
        {
            base.transform.LookAt(this.target);
        }
    }

    public virtual void check()
    {
        // Example: with rad 30, a target 25 units away gives able true, and a target at exactly 30
        // units gives false.
        this.dist = Vector3.Distance(this.target.position, base.transform.position);
        bool flag = this.dist >= this.rad;
        if (!flag)
        {
            this.able = true;
        }
        else
        {
            this.able = false;
        }
    }

    public virtual void Main()
    {
        InvokeRepeating("check", 1f, 1f);
    }
}
