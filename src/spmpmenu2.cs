/*
 * Single- or multiplayer launcher started by calls to splay or mplay, each of which sets mp and
 * starts loady. With the shared report flag on, loady downloads a text file and compares it with
 * mpmaster.version; with it off, the version counts as matching. On a match, it loads a scene
 * chosen by mp and the mobile flag after one second. A mismatch with report on loads the "version"
 * scene.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
[System.Serializable]
public class spmpmenu2 : MonoBehaviour {
    public bool once = false;
    public bool toggleTxt = false;
    public bool togglescreen = false;
    public bool mp = false;
    public string myText = null;
    public float x1 = 0f;
    public float x2 = 0f;
    public float x3 = 0f;
    public float y1 = 0f;
    public float y2 = 0f;
    public float y3 = 0f;
    public int sizex = 0;
    public int sizey = 0;
    public GUIStyle customgui = null;
    public Texture spl = null;
    public Texture mpl = null;
    public spmpmenu2() {
        sizex= 200;
        sizey= 50;
    }

    public void splay() {
        UnityEngine.Debug.Log("single player");
        mp = false;
        StartCoroutine(loady());
    }

    public void mplay() {
        UnityEngine.Debug.Log("multi player");
        mp = true;
        StartCoroutine(loady());
    }

    public void Awake() {
        // Shows the cursor at load; loady hides it again.
        Screen.showCursor = true;
    }

    public IEnumerator loady() {
        bool flag;
        flag = true;
        UnityEngine.Debug.Log(mpmaster.version);
        Screen.showCursor = false;
        this.audio.Play();
        string url;
        url = "http://www.game-host.example/skybattles10levels.txt";
        if(mpmaster.report) {
            WWW guiwww;
            guiwww = new WWW(url);
            // The coroutine pauses until the download finishes, then reads its text.
            yield return guiwww;
            myText= guiwww.text;
        }

        // With report off, myText becomes the version itself, so the match branch below always
        // runs and the mismatch branch is skipped.
        if(mpmaster.report == false) {
            myText= mpmaster.version;
        }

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

            // flag is always true; mobile multiplayer goes to the lobby scene, while non-mobile
            // multiplayer goes to "menu".
            if(mp == flag) {
                if(mpmaster.mobile == false) {
                    once= true;
                    UnityEngine.Application.LoadLevel("menu");
                }

                if(mpmaster.mobile == flag) {
                    UnityEngine.Debug.Log(mp + " gomp");
                    once= true;
                    UnityEngine.Application.LoadLevel("skybattles-mplobby");
                }
            }
        }

        // Needs report as well, so a skipped download never leads to the "version" scene.
        if((myText != mpmaster.version) && mpmaster.report) {
            UnityEngine.Application.LoadLevel("version");
            UnityEngine.Debug.Log((myText + "  ") + mpmaster.version);
        }
    }
}
