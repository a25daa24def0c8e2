/*
 * On load it turns to face the object tagged Player. In Start it pushes itself along its own z
 * axis with a force of 5000 and schedules its own destruction after 10 seconds. Awake needs a
 * Player object to exist.
 */
using System;
using UnityEngine;
[System.Serializable]
public class slowmine : MonoBehaviour {
    public GameObject target = null;
    public slowmine() {
    }

    public void Awake() {
        target = GameObject.FindWithTag("Player");
        transform.LookAt(target.transform.position);
    }

    public void Start() {
        Invoke("destro", 10);
        this.rigidbody.AddRelativeForce(0, 0, 5000);
    }

    public void destro() {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
