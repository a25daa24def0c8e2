/*
 * Acts as a trigger: when the Player enters, it destroys the player object and starts loady. loady
 * hides the cursor, plays a sound, waits one second and loads a scene chosen by the mp field and
 * the shared mobile flag. On mobile, Awake swaps in a different url. When the shared report flag
 * is set, loady starts a web request to that url but does not wait for it or read the result.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
[System.Serializable]
public class singlepl : MonoBehaviour {
    public bool once = false;
    public bool toggleTxt = false;
    public bool togglescreen = false;
    public bool mp = false;
    public string myText = null;
    public string url = null;
    public void Awake() {
        if(mpmaster.mobile) {
            url = "http://www.game-host.example/demoandroidsp.txt";
        }
    }

    public IEnumerator loady() {
        bool flag;
        flag = true;
        Screen.showCursor = false;
        this.audio.Play();
        if(mpmaster.report) {
            WWW guiwww = new WWW(url);
        }
        
        yield return new WaitForSeconds(1);
        if (mp == false) {
            if (mpmaster.mobile == false) {
                once= true;
                UnityEngine.Application.LoadLevel("menukbmousedemo");
            }

            if (mpmaster.mobile) {
                once= true;
                UnityEngine.Application.LoadLevel("menudemomobile");
            }
        }

        // flag is always true, so this reads mp == true. The two mp branches, and the two mobile
        // branches inside each, cover both cases, so exactly one scene load is requested.
        if (mp == flag) {
            if (mpmaster.mobile == false) {
                once= true;
                UnityEngine.Application.LoadLevel("menu");
            }

            if (mpmaster.mobile == flag) {
                UnityEngine.Debug.Log(mp + " gomp");
                once= true;
                UnityEngine.Application.LoadLevel("skybattles-mp1");
            }
        }
    }

    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player") {
            StartCoroutine(loady());
            UnityEngine.Object.Destroy(other.gameObject);
        }
    }
}
