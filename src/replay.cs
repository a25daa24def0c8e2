/*
 * When the Player enters this trigger, plays a sound, waits one second, hides the cursor and loads
 * another level chosen from spmaster.level.
 */
using System;
using System.Collections;

[Serializable]
public class replay : UnityEngine.MonoBehaviour
{
    public bool once;

    public replay()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "Player")
            this.StartCoroutine_Auto(this.loady());
    }

    public virtual IEnumerator loady()
    {
        // once keeps repeat touches from starting a second load while the first is still waiting.
        if (!this.once)
        {
            this.once = true;
            ((UnityEngine.Component)this).audio.Play();
            yield return (object)new UnityEngine.WaitForSeconds((float)1);
            UnityEngine.Screen.showCursor = false;
            UnityEngine.MonoBehaviour.print((object)"do next");
            this.once = true;
            // Maps the current level to the next scene: 9 loads level 8, 8 loads 10, 10 loads 2
            // and 2 loads 10; other levels load nothing.
            if (spmaster.level == 9)
                UnityEngine.Application.LoadLevel("skybattleslevel8");
            if (spmaster.level == 8)
                UnityEngine.Application.LoadLevel("skybattleslevel10");
            if (spmaster.level == 10)
                UnityEngine.Application.LoadLevel("skybattleslevel2");
            if (spmaster.level == 2)
                UnityEngine.Application.LoadLevel("skybattleslevel10");
        }
    }

    public virtual void Main()
    {
    }
}
