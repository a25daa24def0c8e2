/*
 * Each late frame the object sits on its target and eases its rotation toward the target's. Once
 * the target is gone, it hides the plane's renderer, untags this object and destroys both smoke
 * objects.
 */
using UnityEngine;

[System.Serializable]
public class follow : MonoBehaviour {

public float turnSpeed = 3f;
public float maxTurnLean = 70f;
public float maxTilt = 50f;
public float sensitivity = 0.5f;
public float mmx;
public float mmy;
public bool gyroBool;
public bool accel;
public bool web;
public Transform target;
public float forwardForce = 5f;
public Transform guiSpeedElement;
public GameObject craft;
private float normalizedSpeed = 0.2f;
// Current rotation
private Vector3 euler = Vector3.zero;

public bool horizontalOrientation = true;
		public int n;
public void Awake () {
// Clearing the parent lets the object be placed in world space from the target's transform alone.
transform.parent = null;

if(Application.platform == RuntimePlatform.OSXEditor){
web = true;
}

if(Application.isWebPlayer){
web= true;
}
	
}


public void LateUpdate() {

if(target != null){
	transform.position = target.position;
	transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, Time.deltaTime * 5);

} else {

	print("turn off plane");
	// The renderer check makes the teardown run once; on later frames, once it is disabled, only
	// the print runs.
	if(planerendy.renderer.enabled){
		once = true;
	planerendy.renderer.enabled = false;
	gameObject.tag = "Untagged";

	Destroy(smoke1);
	
	Destroy(smoke2);
	} 

}


}
public GameObject planerendy;
public bool once;
public GameObject smoke1;
public GameObject smoke2;

}
