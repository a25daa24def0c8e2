/*
 * Shows a menu where the player picks mouse or keyboard control and toggles Y-axis inversion and,
 * outside demo mode, full screen. Each choice is written into static fields on mpmaster. Awake
 * sets the layout fractions from mpmaster.camaspect and shows the cursor, and OnGUI draws the
 * controls on every GUI pass. Either control button starts loady, which applies full screen, plays
 * the attached AudioSource, waits one second and then loads the "menudemo" scene.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class kbmousesingleplayer : MonoBehaviour
{
    /// <summary>
    /// Set by the first loady to reach the scene load, so coroutines started by later clicks do not
    /// load the scene again.
    /// </summary>
    public bool once;

    public bool toggleTxt;

    public bool togglescreen;

    public Texture click;

    /// <summary>
    /// x1, x2 and x3 are fractions of Screen.width, and y1 to y3 are fractions of Screen.height,
    /// that place the GUI controls.
    /// </summary>
    public float x1;

    public float x2;

    public float x3;

    public float y1;

    public float y2;

    public float y3;

    public virtual void Awake()
    {
        // RuntimeServices.op_Addition joins the label and the value for the log line.
        print(RuntimeServices.op_Addition("camaspect ", mpmaster.camaspect));
        // These defaults equal the "43" branch below, so any camaspect value other than "169" gets
        // this same layout.
        this.x1 = 0.5f;
        this.y1 = 0.17f;
        this.y2 = 0.78f;
        this.x2 = 0.13f;
        this.x3 = 0.77f;
        bool flag = mpmaster.camaspect == "43";
        if (flag)
        {
            this.x1 = 0.5f;
            this.y1 = 0.17f;
            this.y2 = 0.78f;
            this.x2 = 0.13f;
            this.x3 = 0.77f;
        }
        // Only the "169" value moves the two side buttons: x2 goes from 0.13 to 0.22 and x3 from
        // 0.77 to 0.705 of the width.
        bool flag2 = mpmaster.camaspect == "169";
        if (flag2)
        {
            this.x1 = 0.5f;
            this.y1 = 0.17f;
            this.y2 = 0.78f;
            this.x2 = 0.22f;
            this.x3 = 0.705f;
        }
        // Mouse mode stays cleared until a button is pressed, and the cursor is shown so the
        // buttons can be clicked.
        mpmaster.mouse = false;
        Screen.showCursor = true;
    }

    public virtual void OnGUI()
    {
        // The 150-pixel-wide button is centred by subtracting half its width: on a screen 1024
        // pixels wide, x1 0.5 gives a left edge at 512 - 75 = 437.
        bool flag = GUI.Button(new Rect(Screen.width * this.x1 - 75f, Screen.height * this.y1, 150f, 50f), this.click);
        if (flag)
        {
            Application.OpenURL("http://steamcommunity.com/sharedfiles/filedetails/stats/244198767");
        }
        // GUI.Toggle returns the new state on each pass, so the field and mpmaster.inverty follow
        // the checkbox every frame.
        this.toggleTxt = GUI.Toggle(new Rect(Screen.width * this.x1, Screen.height * this.y2, 100f, 33f), this.toggleTxt, " Invert Y Axis");
        mpmaster.inverty = this.toggleTxt;
        // In demo mode the full-screen toggle is neither drawn nor copied, so mpmaster.fullscreen
        // keeps its earlier value.
        bool flag2 = !mpmaster.demo;
        if (flag2)
        {
            this.togglescreen = GUI.Toggle(new Rect(Screen.width * this.x1, Screen.height * this.y3, 100f, 66f), this.togglescreen, " Full Screen");
            mpmaster.fullscreen = this.togglescreen;
        }
        // Both buttons share row y2, and each one sets one of mpmaster.mouse and mpmaster.keyboard
        // and clears the other before loading.
        bool flag3 = GUI.Button(new Rect(Screen.width * this.x2, Screen.height * this.y2, 100f, 33f), "Mouse");
        if (flag3)
        {
            Debug.Log("Clicked the button with text");
            mpmaster.mouse = true;
            mpmaster.keyboard = false;
            this.StartCoroutine(this.loady());
        }
        bool flag4 = GUI.Button(new Rect(Screen.width * this.x3, Screen.height * this.y2, 100f, 33f), "Keyboard");
        if (flag4)
        {
            mpmaster.mouse = false;
            mpmaster.keyboard = true;
            this.StartCoroutine(this.loady());
        }
    }

    /// <summary>
    /// Outside demo mode this applies the stored full-screen choice. It then plays the attached
    /// sound and loads the menu after one second, at most once.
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
            Application.LoadLevel("menudemo");
        }
    }

    public kbmousesingleplayer()
    {
    }
}
