using System;
using UnityEngine;
[System.Serializable]
public class startangle : MonoBehaviour {
    public Vector3 theangle;
    public startangle() {
    }

    /// <summary>
    /// The lowercase name means Unity never calls this as Awake. It adds theangle only when called
    /// directly.
    /// </summary>
    public void awake() {
        this.transform.eulerAngles= this.transform.eulerAngles+theangle;
    }
}
