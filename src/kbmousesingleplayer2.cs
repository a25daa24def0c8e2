/*
 * Holds the input-choice actions as public methods (vote, mouse, keyboard) for other objects to
 * call, while OnGUI draws only the Y-inversion toggle. The mouse and keyboard methods set
 * mpmaster's input flags and start loady, which loads "menudemomobile" one second later, at most
 * once.
 */
using System;
using UnityEngine;

[Serializable]
public class kbmousesingleplayer2 : MonoBehaviour
{
    public bool once;

    public bool toggleTxt;

    public bool togglescreen;

    public Texture click;

    public float x1;

    public float x2;

    public float x3;

    public float y1;

    public float y2;

    public float y3;

    /// <summary>
    /// OnGUI reads only x1 and y2, so the other layout fields are left at their Inspector values.
    /// </summary>
    public virtual void Awake()
    {
        this.x1 = 0.5f;
        this.y1 = 0.17f;
        this.y2 = 0.78f;
        Screen.showCursor = true;
    }

    /// <summary>
    /// Opens an external web page in the system browser.
    /// </summary>
    public virtual void vote()
    {
        Application.OpenURL("http://steamcommunity.com/sharedfiles/filedetails/?id=244198767");
    }

    /// <summary>
    /// Selects mouse input, clears keyboard input, then starts the delayed scene load.
    /// </summary>
    public virtual void mouse()
    {
        Debug.Log("mouse");
        mpmaster.mouse = true;
        mpmaster.keyboard = false;
        this.StartCoroutine(this.loady());
    }

    public virtual void keyboard()
    {
        mpmaster.mouse = false;
        mpmaster.keyboard = true;
        this.StartCoroutine(this.loady());
    }

    public virtual void OnGUI()
    {
        this.toggleTxt = GUI.Toggle(new Rect(Screen.width * this.x1, Screen.height * this.y2, 100f, 33f), this.toggleTxt, " Invert Y Axis");
        mpmaster.inverty = this.toggleTxt;
    }

    /// <summary>
    /// Same sequence as the other menu's loady, but for a different scene. The once flag blocks a
    /// second load when several coroutines have been started.
    /// </summary>
    public virtual System.Collections.IEnumerator loady()
    {
        bool flag = !mpmaster.demo;
        if (flag)
        {
            Screen.fullScreen = mpmaster.fullscreen;
        }
        audio.Play();
        yield return new WaitForSeconds(1f);
        bool flag2 = !this.once;
        if (flag2)
        {
            this.once = true;
            Application.LoadLevel("menudemomobile");
        }
    }

    public kbmousesingleplayer2()
    {
    }
}
