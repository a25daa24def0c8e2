/*
 * Creates one copy of the heli object at this object's position and rotation as soon as it loads;
 * calling spawn again makes more copies.
 */
using System;
using UnityEngine;
[System.Serializable]
public class spawnhelisp : MonoBehaviour {
    public float id = 0f;
    public GameObject heli = null;
    public spawnhelisp() {
    }

    public void Awake() {
        this.spawn();
    }

    public void spawn() {
        UnityEngine.Object.Instantiate(heli, this.transform.position, this.transform.rotation);
    }
}
