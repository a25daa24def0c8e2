/*
 * Keeps the snow particles only on the "Glacio" map. Emission starts off and the object sits on
 * layer 3; that map alone turns emission on and moves it to layer 0, and any other map destroys
 * the object.
 */
using System;
using UnityEngine;
[System.Serializable]
public class snow : MonoBehaviour {
    public ParticleSystem part = null;
    public snow() {
    }

    public void Awake() {
        part.enableEmission = false;
        this.gameObject.layer= 3;
        if(mpmaster.map == "Glacio") {
            part.enableEmission = true;
            this.gameObject.layer= 0;
        } else {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
