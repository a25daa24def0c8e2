/*
 * Level-select menu with two image buttons placed at a screen-width fraction xx plus a pixel step
 * os. Pressing a button records the level name, swaps the other buttons' textures to their
 * alternates and starts loady. loady plays a sound and loads that level after one second. Awake
 * picks xx from the exact screen width, then the shared camera-aspect string can override it.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class spmenudemo : MonoBehaviour {
    public bool able = false;
    public bool once = false;
    public string level = null;
    public float xx = 0f;
    public float os = 0f;
    public Texture l1 = null;
    public Texture l2 = null;
    public Texture l3 = null;
    public Texture l4 = null;
    public Texture l1b = null;
    public Texture l2b = null;
    public Texture l3b = null;
    public Texture l4b = null;
    public GUIStyle customgui = null;
    public spmenudemo() {
        // Awake overwrites this before any GUI pass uses it.
        xx= ((float)0.475f);
    }

    public void Awake() {
        xx= ((float)0.29f);
        // A 2048-wide screen is changed to 1024x768, so it takes the 1024 value.
        if(Screen.width == 2048) {
            Screen.SetResolution(1024, 768, true);
            xx= ((float)0.08f);
        }

        // The width checks run in order and each only sets xx. Widths not listed keep 0.29.
        if(Screen.width == 1136) {
            xx= ((float)0.29f);
        }

        if(Screen.width == 1024) {
            xx= ((float)0.08f);
        }

        if(Screen.width == 960) {
            xx= ((float)0.29f);
        }

        if(Screen.width == 800) {
            xx= ((float)-0.02f);
        }

        // The aspect checks come last, so "169" or "1610" replace any value set from the width. On
        // mobile, "169" gets 0.175.
        if(mpmaster.camaspect == "169") {
            xx= ((float)0.19f);
            if(mpmaster.mobile) {
                xx= ((float)0.175f);
            }
        }

        if(mpmaster.camaspect == "1610") {
            xx= ((float)0.15f);
        }
    }

    public void Start() {
        able= true;
    }

    public IEnumerator loady() {
        this.audio.Play();
        yield return new WaitForSeconds(1);
        UnityEngine.Application.LoadLevel(level);
    }

    public void OnGUI() {
        // Example: at width 1024 with xx 0.08 and os 220, this button sits at x 301.92 and the
        // next at 521.92, both 70% of the way down the screen.
        if(GUI.Button(new Rect((Screen.width*xx)+os, Screen.height*.7f, 200, 100), l2, customgui)) {
            level= "skybattleslevel9";
            // The textures are swapped before the one-second wait, so the buttons redraw with the
            // alternates while the sound plays.
            l1= l1b;
            l4= l4b;
            l3= l3b;
            StartCoroutine(loady());
        }

        if(GUI.Button(new Rect(((Screen.width*xx)+os)+os, Screen.height*.7f, 200, 100), l3, customgui)) {
            level= "skybattleslevel10";
            l2= l2b;
            l4= l4b;
            l1= l1b;
            StartCoroutine(loady());
        }
    }
}
