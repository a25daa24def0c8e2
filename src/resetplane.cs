/*
 * Runs an 8 second reset cycle on a plane model when goreset is started as a coroutine.
 */
using System;
using System.Collections;

[Serializable]
public class resetplane : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject resetplaneanim;

    public UnityEngine.GameObject col1;

    public UnityEngine.GameObject col2;

    public resetplane()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual IEnumerator goreset()
    {
        // After 4 seconds, plays birth2 and turns off the col1 and col2 colliders. Four seconds
        // later it plays birth1 and turns them back on, so the colliders are off for about 4
        // seconds.
        yield return (object)new UnityEngine.WaitForSeconds((float)4);
        this.resetplaneanim.animation.Play("birth2");
        this.col1.gameObject.collider.enabled = false;
        this.col2.gameObject.collider.enabled = false;
        yield return (object)new UnityEngine.WaitForSeconds((float)4);
        this.resetplaneanim.animation.Play("birth1");
        this.col1.gameObject.collider.enabled = true;
        this.col2.gameObject.collider.enabled = true;
    }

    public virtual void Main()
    {
    }
}
