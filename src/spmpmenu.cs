/*
 * Main single- or multiplayer menu. Awake sets button positions and size from the shared camera
 * aspect and mobile flag, and shows the cursor. OnGUI draws two image buttons, each setting mp and
 * starting loady. loady hides the cursor, plays a sound and downloads a text file, waiting for it
 * to finish. If the text equals mpmaster.version, a scene chosen by mp and the mobile flag loads
 * after one second; otherwise the "version" scene loads.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
[System.Serializable]
public class spmpmenu : MonoBehaviour {
    public bool once = false;
    public bool toggleTxt = false;
    public bool togglescreen = false;
    public bool mp = false;
    public string myText = null;
    /// <summary>
    /// x1 and x2 place the single- and multiplayer buttons across the screen, and y1 places both
    /// vertically, all as fractions of the screen size.
    /// </summary>
    public float x1 = 0f;
    public float x2 = 0f;
    public float x3 = 0f;
    public float y1 = 0f;
    public float y2 = 0f;
    public float y3 = 0f;
    /// <summary>
    /// Button size in pixels; the constructor sets it to 200 by 50.
    /// </summary>
    public int sizex = 0;
    public int sizey = 0;
    public GUIStyle customgui = null;
    public Texture spl = null;
    public Texture mpl = null;
    public spmpmenu() {
        this.sizex = 200;
        this.sizey = 50;
    }

    public void Awake() {
        UnityEngine.Debug.Log("camaspect " + mpmaster.camaspect);
        // These defaults equal the "43" values, so aspect strings with no branch of their own get
        // them too.
        this.x1= ((float)0.115f);
        this.y1= ((float)0.78f);
        this.y2= ((float)0.78f);
        this.x2= ((float)0.76f);
        this.x3= ((float)0.76f);
        if(mpmaster.camaspect == "43") {
            UnityEngine.Debug.Log("43");
            this.x1= ((float)0.115f);
            this.y1= ((float)0.78f);
            this.y2= ((float)0.78f);
            this.x2= ((float)0.76f);
            this.x3= ((float)0.76f);
        }

        if(mpmaster.camaspect == "169") {
            UnityEngine.Debug.Log("169 ");
            this.x1= ((float)0.23f);
            this.y1= ((float)0.78f);
            this.y2= ((float)0.78f);
            this.x2= ((float)0.71f);
            this.x3= ((float)0.705f);
        }

        // The mobile values are applied after the desktop block, so for "169" they replace it.
        // Mobile "1610" gets its own values, while desktop "1610" keeps the defaults.
        if(mpmaster.mobile) {
            this.sizex = 200;
            this.sizey = 50;
            if(mpmaster.camaspect == "169") {
                UnityEngine.Debug.Log("169 mobile");
                this.x1= ((float)0.19f);
                this.y1= ((float)0.78f);
                this.y2= ((float)0.78f);
                this.x2= ((float)0.67f);
                this.x3= ((float)0.705f);
            }

            if(mpmaster.camaspect == "1610") {
                UnityEngine.Debug.Log("169 mobile");
                this.x1= ((float)0.165f);
                this.y1= ((float)0.78f);
                this.y2= ((float)0.78f);
                this.x2= ((float)0.685f);
                this.x3= ((float)0.705f);
            }
        }

        Screen.showCursor = true;
    }

    public void OnGUI() {
        // Example: on a desktop 1280x720 screen with "169", this button sits at (294.4, 561.6) and
        // the multiplayer one at (908.8, 561.6), both 200x50.
        if(GUI.Button(new Rect(Screen.width*this.x1, Screen.height*this.y1, this.sizex, this.sizey), this.spl, this.customgui)) {
            UnityEngine.Debug.Log("single player");
            this.mp = false;
            StartCoroutine(loady());
        }

        // Uses y1 like the first button, so both sit on one row.
        if(GUI.Button(new Rect(Screen.width*this.x2, Screen.height*this.y1, this.sizex, this.sizey), this.mpl, this.customgui)) {
            UnityEngine.Debug.Log("multi player");
            mp = true;
            StartCoroutine(loady());
        }
    }

    public IEnumerator loady() {
        bool flag;
        flag = true;
        Screen.showCursor = false;
        this.audio.Play();
        string url;
        url = "http://www.game-host.example/skybattlesversion.txt";
        WWW guiwww;
        guiwww = new WWW(url);
        // The coroutine pauses here until the download finishes.
        yield return guiwww;
        myText= guiwww.text;
        // Only an exact string match continues; any other downloaded text goes to the "version"
        // scene below.
        if(myText == mpmaster.version) {
            yield return new WaitForSeconds(1);
            if(mp == false) {
                if(mpmaster.mobile == false) {
                    once= true;
                    UnityEngine.Application.LoadLevel("menukbmousedemo");
                }

                if(mpmaster.mobile) {
                    once= true;
                    UnityEngine.Application.LoadLevel("menudemo");
                }
            }

            // flag is always true. The two mobile checks cover both cases, so each mp value leads
            // to exactly one scene load.
            if(mp == flag) {
                if(mpmaster.mobile == false) {
                    once= true;
                    UnityEngine.Application.LoadLevel("menu");
                }

                if(mpmaster.mobile == flag) {
                    UnityEngine.Debug.Log(mp + " gomp");
                    once= true;
                    UnityEngine.Application.LoadLevel("skybattles-mp1");
                }
            }
        }

        // Checked after the match branch; after a match this is false, so only one load request is
        // made.
        if(myText != mpmaster.version) {
            UnityEngine.Application.LoadLevel("version");
        }
    }
}
