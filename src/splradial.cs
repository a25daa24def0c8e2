/*
 * Spawns a splash effect when this object leaves a trigger tagged floor, at most once per two
 * seconds. able is true for the first second after Start, so early exits do nothing. Each splash
 * then sets able, and reset clears it two seconds later.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class splradial : MonoBehaviour {
    public GameObject splashradial = null;
    public bool able = false;
    public float i = 0f;
    public splradial() {
    }

    public IEnumerator Start() {
        this.able= true;
        yield return new WaitForSeconds(1);
        this.able= false;
    }

    public void OnTriggerExit(Collider other) {
        // able false means ready to splash; true means a wait is running.
        if((other.gameObject.tag == "floor") && (able== false)) {
            UnityEngine.Object.Instantiate(splashradial, this.transform.position, this.transform.rotation);
            this.able= true;
            StartCoroutine(reset());
        }
    }

    public IEnumerator reset() {
        yield return new WaitForSeconds(2);
        this.able= false;
    }
}
