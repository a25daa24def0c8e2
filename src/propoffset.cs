/*
 * From Start on, switches the material's main texture offset between 0 and 0.5 on the horizontal
 * axis every 0.1 seconds, so each half of the texture shows in turn.
 */
using System;
using System.Collections;

[Serializable]
public class propoffset : UnityEngine.MonoBehaviour
{
    public propoffset()
    {
    }

    public virtual void Start()
    {
        this.StartCoroutine_Auto(this.go());
    }

    public virtual IEnumerator go()
    {
        ((UnityEngine.Component)this).renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2((float)0, (float)0));
        UnityEngine.MonoBehaviour.print((object)"prop");
        yield return (object)new UnityEngine.WaitForSeconds(0.1f);
        ((UnityEngine.Component)this).renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(0.5f, (float)0));
        yield return (object)new UnityEngine.WaitForSeconds(0.1f);
        // Each cycle ends by starting a fresh go coroutine through looper instead of looping
        // inside this one, so one chain runs at a time and prints prop once per 0.2 second cycle.
        this.looper();
    }

    public virtual void looper()
    {
        this.StartCoroutine_Auto(this.go());
    }

    public virtual void Main()
    {
    }
}
