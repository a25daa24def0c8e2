/*
 * Level-select menu with two image buttons placed at a screen-width fraction xx plus a pixel step
 * os. A press stores the level name, swaps the other buttons' textures to their alternates and
 * starts loady, which plays a sound and loads the level one second later. Awake sets xx from the
 * exact screen width, then lets the shared camera-aspect string replace it.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class spmenudemomibile : MonoBehaviour {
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
    public spmenudemomibile() {
        // Replaced in Awake before OnGUI reads it.
        xx= ((float)0.475f);
    }

    public void Awake() {
        xx= ((float)0.29f);
        // At 2048 wide the resolution drops to 1024x768, so it takes the 1024 value.
        if(Screen.width == 2048) {
            Screen.SetResolution(1024, 768, true);
            xx= ((float)0.08f);
        }

        // Each match only assigns xx, so later checks win. Widths not listed stay at 0.29.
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

        // The aspect overrides run after the width checks and replace their result. A mobile "169"
        // gets 0.175 instead of 0.19.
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
        // Example: at width 960 with xx 0.29 and os 200, this button sits at x 478.4 and the next
        // at 678.4.
        if(GUI.Button(new Rect((Screen.width*xx)+os, Screen.height*.7f, 200, 100), l2, customgui)) {
            level= "skybattleslevel9";
            // Alternate textures are set before loady's one-second wait, so they show until the
            // new level loads.
            l1= l1b;
            l4= l4b;
            l3= l3b;
            StartCoroutine(loady());
        }

        // Placed one os step to the right of the first button; it loads level 8.
        if(GUI.Button(new Rect(((Screen.width*xx)+os)+os, Screen.height*.7f, 200, 100), l3, customgui)) {
            level= "skybattleslevel8";
            l2= l2b;
            l4= l4b;
            l1= l1b;
            StartCoroutine(loady());
        }
    }
}
