/*
 * Picks a walk or idle animation from the object's own measured speed. Each frame while kill is
 * false, it divides the distance moved since the last frame by the frame time. At 4 units per
 * second or more it crossfades to "trollwalk", otherwise to "idle". death sets kill, which stops
 * further changes.
 */
using System;
using UnityEngine;
[System.Serializable]
public class sptroll : MonoBehaviour {
    public Vector3 previousPosition;
    public float curSpeed = 0f;
    public bool kill = false;
    public sptroll() {
    }

    public void Start() {
        // Walk plays at 0.45 of normal speed and idle at 0.1.
        this.animation["trollwalk"].speed = ((float)0.45f);
        this.animation["idle"].speed = 0.1f;
    }

    public void Update() {
        if(kill == false) {
            // Example: moving 0.1 units in a 0.02 s frame gives 5, so the walk plays.
            // previousPosition starts at the zero vector, so the first frame measures distance
            // from the origin.
            curSpeed = ((this.transform.position - previousPosition).magnitude / Time.deltaTime);
            previousPosition = this.transform.position;
            if(curSpeed >= 4) {
                this.animation.CrossFade("trollwalk");
            } else {
                this.animation.CrossFade("idle");
            }
        }
    }

    public void death() {
        kill = true;
    }
}
