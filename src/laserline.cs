/*
 * Drives a pulsing beam by scaling its own transform. While able, z is stretched to dist, x and y
 * ping-pong over time, and a forward raycast decides what dist and ishit become. A "mine" hit sets
 * dist to the hit distance times offset, while a "stay" hit or a miss clears ishit, which resets
 * the z scale to 1. The check method flips able, and Main schedules it every 4 seconds, so the
 * beam turns on and off; when off, its scale is zeroed.
 */
using System;
using UnityEngine;

[Serializable]
public class laserline : MonoBehaviour
{
    public float dist;

    public float offset;

    public float t;

    public float dir;

    public Transform myt;

    public bool ishit;

    public LayerMask layerm;

    public bool able;

    public laserline()
    {
        this.able = true;
    }

    public virtual void Awake()
    {
        // Update writes the scale through both myt and transform, which this assignment makes the
        // same object.
        myt = transform;
        this.able = true;
    }

    /// <summary>
    /// Flips the beam between on and off when called by the timer set in Main.
    /// </summary>
    public virtual void check()
    {
        this.able = !this.able;
    }

    public virtual void Update()
    {
        bool flag = this.able;
        if (flag)
        {
            // z takes the last stored dist each frame, and that length survives only if ishit is
            // still true at the end of Update.
            Vector3 localScale = myt.localScale;
            localScale.z = dist;
            myt.localScale = localScale;

            // PingPong sweeps x from 0 to 3 and back, and y from 0 to 5, at 6 units per second. At
            // Time.time 0.75 the input is 4.5, so x folds back to 1.5 and y is 4.5.
            float x = Mathf.PingPong(Time.time * 6f, 3f);
            Vector3 localScale2 = myt.localScale;
            localScale2.x = x;
            myt.localScale = localScale2;

            float y = Mathf.PingPong(Time.time * 6f, 5f);
            Vector3 localScale3 = myt.localScale;
            localScale3.y = y;
            myt.localScale = localScale3;

            t += dir * Time.deltaTime;
            RaycastHit raycastHit = default(RaycastHit);
            bool flag2 = Physics.Raycast(transform.position, transform.forward, out raycastHit);
            if (flag2)
            {
                // Only "mine" hits update dist. With offset 0.5 and a hit 40 units away, the next
                // frame stretches z to 20.
                bool flag3 = raycastHit.transform.gameObject.tag == "mine";
                if (flag3)
                {
                    ishit = true;
                    dist = raycastHit.distance * offset;
                }
                // A "stay" hit resets z to 1 at once. Hits with any other tag leave ishit and dist
                // as they were.
                bool flag4 = raycastHit.transform.gameObject.tag == "stay";
                if (flag4)
                {
                    ishit = false;
                    int z = 1;
                    Vector3 localScale4 = transform.localScale;
                    localScale4.z = z;
                    transform.localScale = localScale4;
                }
            }
            else
            {
                ishit = false;
            }
        }
        bool flag6 = !this.able;
        if (flag6)
        {
            // The off state collapses the beam to zero scale every frame.
            myt.localScale = Vector3.zero;
        }
        // Without a standing mine hit, the z stretched above goes back to 1 within the same frame.
        bool flag7 = !ishit && this.able;
        if (flag7)
        {
            int z = 1;
            Vector3 localScale4 = transform.localScale;
            localScale4.z = z;
            transform.localScale = localScale4;
        }
    }

    /// <summary>
    /// The first toggle comes after 4 seconds and then every 4 seconds, giving roughly 4 seconds on
    /// and 4 seconds off.
    /// </summary>
    public virtual void Main()
    {
        InvokeRepeating("check", 4f, 4f);
    }
}
