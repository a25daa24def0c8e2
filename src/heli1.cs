/*
 * Steers a helicopter toward a ring of waypoints and steps forward or backward through them as it
 * passes waypoint triggers; a timed attack pauses that steering. Missile hits accumulate in hit:
 * at 2 the smoke effect starts, and above 5 the helicopter explodes and is destroyed in
 * LateUpdate. Its engine pitch rises with its height.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class heli1 : MonoBehaviour
{
    public Transform[] waypoint;
    public int hit;
    public GameObject xplo;
    public bool once;
    public bool ablesmoke;
    public int wpdirection;
    public bool attack;
    public Transform Player;
    public bool newwaypoint;
    public int currentWaypoint;
    public helismoke smoke;

    public heli1()
    {
        wpdirection = 1;
    }

    public virtual void Start()
    {
        InvokeRepeating("aud", 0.25f, 0.25f);
    }

    public virtual void goattack()
    {
        attack = true;
        print(" bot 1 attack++++++++++++++++++++++");
        Invoke("stopattack", 8);
    }

    public virtual void stopattack()
    {
        attack = false;
    }

    public virtual void aud()
    {
        if (hit >= 2 && !ablesmoke)
        {
            ablesmoke = true;
            smoke.smoke();
        }
        // Example: at y = 10 the pitch is 0.7 + 0.5 = 1.2.
        audio.pitch = 0.7f + transform.position.y * 0.05f;
    }

    public virtual void LateUpdate()
    {
        // The index is wrapped into 0 to 13 just before it is used, so triggers may leave it at -1
        // or 14 in between; the wrap treats the array as having 14 entries.
        if (currentWaypoint > 13)
            currentWaypoint = 0;
        if (currentWaypoint < 0)
            currentWaypoint = 13;
        if (hit > 5)
        {
            Instantiate(xplo, transform.position, transform.rotation);
            Destroy(gameObject);
        }
        if (!attack)
        {
            Transform waypointz = waypoint[currentWaypoint];
            Quaternion rotation = Quaternion.LookRotation(waypointz.position - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // once blocks further waypoint triggers until the reset coroutine clears it 4 s later.
        if (other.gameObject.tag == "waypoint" && !once)
        {
            once = true;
            currentWaypoint += wpdirection;
            StartCoroutine(reset());
        }
        if (other.gameObject.tag == "missile")
            hit++;
        // newwaypoint is not cleared in this class, so this extra step happens at most once.
        if (other.gameObject.tag == "world" && !newwaypoint)
        {
            newwaypoint = true;
            StartCoroutine(donewwaypoint());
        }
        if (other.gameObject.tag == "Player")
        {
            attack = false;
        }
        // A mine sets hit to 6, which passes the hit > 5 check on the next LateUpdate.
        if (other.gameObject.tag == "mine")
            hit = 6;
        if (other.gameObject.tag == "waypoint6")
            change();
        if (other.gameObject.tag == "waypoint9")
            change();
    }

    public virtual IEnumerator donewwaypoint()
    {
        currentWaypoint++;
        yield return new WaitForSeconds(5);
    }

    public virtual void change()
    {
        // The integer range is 1 to 19, and values 1 to 9 flip a forward heli to backward (9 in
        // 19); otherwise, and always when it is already backward, the direction becomes forward.
        int chance = Random.Range(1, 20);
        if (chance < 10 && wpdirection == 1)
            wpdirection = -1;
        else
            wpdirection = 1;
        currentWaypoint += wpdirection;
    }

    public virtual IEnumerator reset()
    {
        yield return new WaitForSeconds(4);
        once = false;
    }

    public virtual void Main()
    {
    }
}
