/*
 * Level-select menu with four image buttons in a row, each loading a different level. The row
 * starts at a screen-width fraction xx and each button sits os pixels right of the previous one. A
 * press stores the level name, swaps the other three textures to their alternates and starts
 * loady, which plays a sound and loads the level after one second. Awake picks xx from the exact
 * screen width only.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class spmenuios : MonoBehaviour {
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
    public spmenuios() {
        // Awake replaces this with a width-based value before any GUI pass.
        xx= ((float)0.475f);
    }

    public void Awake() {
        xx= ((float)0.29f);
        // A 2048-wide screen becomes 1024x768, so it takes the 1024 offset.
        if(Screen.width == 2048) {
            Screen.SetResolution(1024, 768, true);
            xx= ((float)0.08f);
        }

        // The checks run in order and each only sets xx, so a later match wins. Widths not listed
        // keep 0.29, and no camera-aspect override applies here.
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
        // Example: at width 1136 with xx 0.29 and os 200, the four buttons sit at x 329.44,
        // 529.44, 729.44 and 929.44.
        if(GUI.Button(new Rect(Screen.width*xx, Screen.height*.7f, 200, 100), l1, customgui)) {
            // The pressed button keeps its texture while the other three switch to their
            // alternates; they redraw that way during loady's one-second wait.
            level= "skybattleslevel2";
            l2= l2b;
            l3= l3b;
            l4= l4b;
            StartCoroutine(loady());
        }

        if(GUI.Button(new Rect((Screen.width*xx)+os, Screen.height*.7f, 200, 100), l2, customgui)) {
            level= "skybattleslevel5";
            l1= l1b;
            l4= l4b;
            l3= l3b;
            StartCoroutine(loady());
        }

        if(GUI.Button(new Rect(((Screen.width*xx)+os)+os, Screen.height*.7f, 200, 100), l3, customgui)) {
            level= "skybattleslevel9";
            l2= l2b;
            l4= l4b;
            l1= l1b;
            StartCoroutine(loady());
        }

        if(GUI.Button(new Rect((((Screen.width*xx)+os)+os)+os, Screen.height*.7f, 200, 100), l4, customgui)) {
            level= "skybattleslevel7";
            l2= l2b;
            l1= l1b;
            l3= l3b;
            StartCoroutine(loady());
        }
    }
}
