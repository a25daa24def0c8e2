/*
 * Spins the object about its local Z axis at rotateSpeed degrees per second, five by default.
 */
using UnityEngine;

[System.Serializable]
public class RingRotate : MonoBehaviour {

public float rotateSpeed;

public RingRotate () {
rotateSpeed = 5;
}

public void Update () {
transform.Rotate(0,0,rotateSpeed * Time.deltaTime);
}
}
