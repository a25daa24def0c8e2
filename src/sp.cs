/*
 * When the Player enters this trigger, it asks the linked spmpmenu2 to start single player through
 * splay. The once flag makes repeat entries do nothing, so splay is called at most once.
 */
using System;
using System.Diagnostics;
using UnityEngine;
[System.Serializable]
public class sp : MonoBehaviour {
    public bool once = false;
    public spmpmenu2 other = null;
    public sp() {
    }

    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player") {
            UnityEngine.Debug.Log("sp");
            loady();
        }
    }

    public void loady() {
        if (once== false) {
            once= true;
            other.splay();
        }
    }
}
