/*
 * Restarts the current mission when the Player enters this trigger. It resets spmaster.score,
 * hides the cursor, plays a sound, and after two one-second waits reloads the scene that matches
 * spmaster.level. Between the waits it may send a web request to url.
 */
using System;
using System.Collections;

[Serializable]
public class replaymission : UnityEngine.MonoBehaviour
{
    public bool once;

    public string url;

    public replaymission()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "Player")
            this.StartCoroutine_Auto(this.loady());
    }

    public virtual IEnumerator loady()
    {
        // Score is zeroed at once, before any delay.
        spmaster.score = 0;
        UnityEngine.Screen.showCursor = false;
        ((UnityEngine.Component)this).audio.Play();
        yield return (object)new UnityEngine.WaitForSeconds((float)1);
        // When mpmaster.mobile is set, url is overwritten with a fixed address before any request.
        if (mpmaster.mobile)
            this.url = "http://www.gamestats.example/demoandroidreplay.txt";
        // The request is sent only when mpmaster.report is set, and the coroutine does not wait
        // for its response.
        if (mpmaster.report)
        {
            UnityEngine.WWW guiwww = new UnityEngine.WWW(this.url);
        }
        yield return (object)new UnityEngine.WaitForSeconds((float)1);
        // Each listed level number reloads its own scene; for example, level 11 loads
        // skybattleslevel11. A level not listed, such as 13, loads nothing, and the coroutine just
        // ends.
        if (spmaster.level == 2)
            UnityEngine.Application.LoadLevel("skybattleslevel2");
        if (spmaster.level == 8)
            UnityEngine.Application.LoadLevel("skybattleslevel8");
        if (spmaster.level == 9)
            UnityEngine.Application.LoadLevel("skybattleslevel9");
        if (spmaster.level == 10)
            UnityEngine.Application.LoadLevel("skybattleslevel10");
        if (spmaster.level == 7)
            UnityEngine.Application.LoadLevel("skybattleslevel7");
        if (spmaster.level == 6)
            UnityEngine.Application.LoadLevel("skybattleslevel6");
        if (spmaster.level == 11)
            UnityEngine.Application.LoadLevel("skybattleslevel11");
        if (spmaster.level == 12)
            UnityEngine.Application.LoadLevel("skybattleslevel12");
        if (spmaster.level == 14)
            UnityEngine.Application.LoadLevel("skybattleslevel14");
        if (spmaster.level == 15)
            UnityEngine.Application.LoadLevel("skybattleslevel15");
    }

    public virtual void Main()
    {
    }
}
