/*
 * Draws a menu with Invert Y and Full Screen toggles, which are copied into the shared mpmaster
 * settings on every GUI pass. Its Mouse and Keyboard buttons set the shared mouse flag and start
 * loady. loady applies the full-screen choice, plays a sound, waits one second and loads the
 * level.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class spmenu : MonoBehaviour {
    public bool once = false;
    public bool toggleTxt = false;
    public bool togglescreen = false;
    public spmenu() {
    }

    public void OnGUI() {
        // Screen.height*.78f puts the toggle 78% of the way down the screen; on a 768-high screen
        // that is y 599.04.
        toggleTxt= GUI.Toggle(new Rect(Screen.width*.5f, Screen.height*.78f, 100, 33), toggleTxt, " Invert Y Axis");
        mpmaster.inverty= toggleTxt;
        togglescreen= GUI.Toggle(new Rect(Screen.width*.5f, Screen.height*.68f, 100, 66), togglescreen, " Full Screen");
        mpmaster.fullscreen= togglescreen;
        if(GUI.Button(new Rect(Screen.width*.115f, Screen.height*.78f, 100, 33), "Mouse")) {
            mpmaster.mouse= true;
            StartCoroutine(loady());
        }

        if(GUI.Button(new Rect(Screen.width*.76f, Screen.height*.78f, 100, 33), "Keyboard")) {
            mpmaster.mouse= false;
            StartCoroutine(loady());
        }
    }

    public IEnumerator loady() {
        Screen.fullScreen= mpmaster.fullscreen;
        this.audio.Play();
        yield return new WaitForSeconds(1);
        // Each button press starts its own coroutine and sound, but once lets only the first one
        // to finish load the level.
        if(once== false) {
            once= true;
            UnityEngine.Application.LoadLevel("skybattleslevel2");
        }
    }
}
