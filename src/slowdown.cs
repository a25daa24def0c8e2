/*
 * Raises this rigidbody's mass to 1.2 while it is inside a trigger tagged "slow" and sets it back
 * to 1 on leaving; with overlapping slow zones, the first exit resets it.
 */
using System;
using UnityEngine;
[System.Serializable]
public class slowdown : MonoBehaviour {
    public slowdown() {
    }

    public void OnTriggerEnter(Collider other) {
        if(other.gameObject.tag== "slow") {
            this.rigidbody.mass=1.2f;
        }
    }

    public void OnTriggerExit(Collider other) {
        if(other.gameObject.tag== "slow") {
            this.rigidbody.mass= 1;
        }
    }
}
