/*
 * On a Player touch, crossfades robotop to the clip named anim and plays its sound; after 4
 * seconds, idle is recorded as the current clip again.
 */
using System;

[Serializable]
public class robohit : UnityEngine.MonoBehaviour
{
    public string anim;

    public string idle;

    public string theanim;

    public UnityEngine.GameObject robotop;

    public robohit()
    {
        this.idle = "roboidle";
        this.theanim = "roboidle";
    }

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "Player")
        {
            this.robotop.animation.CrossFade(this.anim);
            this.theanim = this.anim;
            this.robotop.audio.Play();
            // reset only rewrites theanim and does not play the idle clip. Each touch schedules
            // its own reset, so touches 1 second apart set theanim back after 4 and 5 seconds.
            this.Invoke("reset", (float)4);
        }
    }

    public virtual void reset()
    {
        this.theanim = this.idle;
    }

    public virtual void Main()
    {
    }
}
