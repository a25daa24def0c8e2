/*
 * Plays the helispawn animation at 1.5x speed, then hides the object by scaling it to zero 3 s
 * later; spawn, which helidie starts after a respawn, repeats that show, play and hide cycle.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class helispawnanim : MonoBehaviour
{
    public helispawnanim()
    {
    }

    public virtual void Awake()
    {
        animation["helispawn"].speed = 1.5f;
        animation.Play();
    }

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(3);
        transform.localScale = new Vector3(0, 0, 0);
    }

    public virtual IEnumerator spawn()
    {
        transform.localScale = new Vector3(1, 1, 1);
        animation.Play();
        yield return new WaitForSeconds(3);
        transform.localScale = new Vector3(0, 0, 0);
    }

    public virtual void Main()
    {
    }
}
