/*
 * Adds theangle to the object's Euler rotation once at load; for example, (0, 90, 0) turns it a
 * further 90 degrees about y.
 */
using System;
using UnityEngine;
[System.Serializable]
public class startangle : MonoBehaviour {
    public Vector3 theangle;
    public startangle() {
    }

    public void Awake() {
        this.transform.eulerAngles= this.transform.eulerAngles+theangle;
    }
}
