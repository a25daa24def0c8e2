/*
 * A sweeping, pulsing beam updated on each physics step. It always turns its local y angle between
 * 230 and 280 degrees. While able, it stretches z to dist, ping-pongs x and y, and raycasts
 * forward. Any hit stores dist as the hit distance times offset times 0.85 and sets ishit, except
 * that a "stay" hit clears ishit; a miss clears it too. When ishit is false, the z scale drops
 * back to 1 within the same step. The check method, repeated every 3 seconds by Main, flips able,
 * and the off state zeroes the scale.
 */
using System;
using UnityEngine;

[Serializable]
public class laserline2 : MonoBehaviour
{
    public float dist;

    public float offset;

    public float t;

    public float dir;

    public Transform myt;

    public bool ishit;

    public LayerMask layerm;

    public float rotoy;

    public bool able;

    public laserline2()
    {
        this.able = true;
    }

    public virtual void Awake()
    {
        myt = transform;
        this.able = true;
    }

    public virtual void check()
    {
        // Turns the beam and its sound on and off in turn.
        this.able = !this.able;
        bool flag = this.able;
        if (flag)
        {
            audio.Play();
        }
        else
        {
            audio.Stop();
        }
    }

    public virtual void FixedUpdate()
    {
        // PingPong at half speed over length 1, scaled by 50, sweeps 230 to 280 degrees and back,
        // taking 2 seconds each way. At Time.time 1 the angle is 230 + 0.5 * 50 = 255.
        rotoy = 230f + Mathf.PingPong(Time.time * 0.5f, 1f) * 50f;

        // The rotation is written before the able test, so the beam keeps sweeping while it is
        // hidden.
        float y = this.rotoy;
        Vector3 localEulerAngles = myt.localEulerAngles;
        localEulerAngles.y = y;
        myt.localEulerAngles = localEulerAngles;

        bool flag = this.able;
        if (flag)
        {
            Vector3 localScale = myt.localScale;
            localScale.z = dist;
            myt.localScale = localScale;

            // x sweeps 0 to 2 and y sweeps 0 to 5, at 6 units per second.
            float x = Mathf.PingPong(Time.time * 6f, 2f);
            Vector3 localScale2 = myt.localScale;
            localScale2.x = x;
            myt.localScale = localScale2;

            float y2 = Mathf.PingPong(Time.time * 6f, 5f);
            Vector3 localScale3 = myt.localScale;
            localScale3.y = y2;
            myt.localScale = localScale3;

            t += dir * Time.deltaTime;
            RaycastHit raycastHit = default(RaycastHit);
            bool flag2 = Physics.Raycast(transform.position, transform.forward, out raycastHit);
            if (flag2)
            {
                print("hit something");
                ishit = true;
                // Any hit updates dist, whatever its tag. With offset 1 and a hit 20 units away,
                // dist becomes 17, and z takes it on the next step.
                dist = raycastHit.distance * offset * 0.85f;
                // A "stay" hit still updates dist but clears ishit, so the end of this step resets
                // z to 1.
                bool flag3 = raycastHit.transform.gameObject.tag == "stay";
                if (flag3)
                {
                    ishit = false;
                }
            }
            else
            {
                ishit = false;
            }
            Debug.DrawLine(transform.position, raycastHit.point);
        }
        bool flag5 = !this.able;
        if (flag5)
        {
            myt.localScale = Vector3.zero;
        }
        // Without a hit, the stretched z goes back to 1 within the same step.
        bool flag6 = !ishit && this.able;
        if (flag6)
        {
            int z = 1;
            Vector3 localScale4 = transform.localScale;
            localScale4.z = z;
            transform.localScale = localScale4;
        }
    }

    /// <summary>
    /// The first toggle comes after 3 seconds and then every 3 seconds.
    /// </summary>
    public virtual void Main()
    {
        InvokeRepeating("check", 3f, 3f);
    }
}
