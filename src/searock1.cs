/*
 * Sets the playback speed of this object's searock1 clip from speedy1 on load.
 */
using UnityEngine;

[System.Serializable]
public class searock1 : MonoBehaviour {
public float speedy1;

public void  Awake () {
   animation["searock1"].speed = speedy1;
}
}
