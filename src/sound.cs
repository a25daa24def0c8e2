/*
 * Plays this object's audio on the "Ventosus" map and destroys the object on any other map.
 */
using System;
using UnityEngine;
[System.Serializable]
public class sound : MonoBehaviour {
    public sound() {
    }

    public void Awake() {
        if(mpmaster.map == "Ventosus") {
            this.audio.Play();
        } else {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
