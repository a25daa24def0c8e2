/*
 * Removes the whole game object at load when the shared plane type is 0, so it stays only for
 * other plane types.
 */
using System;
using UnityEngine;
[System.Serializable]
public class sideshooter : MonoBehaviour {
    public sideshooter() {
    }


    public void Awake() {
        if(mpmaster.planetype== 0) {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
