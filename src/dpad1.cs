/*
 * Drives an on-screen joystick knob from touches and publishes its offset to spmaster. Start
 * records the knob's rest position from other and removes the whole pad if spmaster.dpad is off.
 * Each FixedUpdate moves the knob under a touch in the lower-left screen area, or back to rest,
 * clamps it within 2.5 units of rest on each axis, and stores the offset from other in
 * spmaster.jjx and jjy.
 */
using UnityEngine;

[System.Serializable]
public class dpad1 : MonoBehaviour {

public	RaycastHit hit ;
public	Camera Camera ;
public	 static 	float tctest;
public	Transform other;
public	float dist;
public	int limitx;
public	int limity;
public	GameObject joy;
public	float joycenter;
public	float joyy;
public	float fixoffset;
public	GameObject joyfire;

public virtual void  Start (){
	// Touch zone in pixels: on a 1000 × 800 screen, x must be below 400 and y below 520.
	limitx = (int)(Screen.width * 0.4f);
	limity = (int)(Screen.height * 0.65f);

	joycenter = other.transform.localPosition.x;
	joyy = other.transform.localPosition.y;
	if (!( spmaster.dpad )) {
		other.renderer.enabled = false;
		Destroy(joy);
		Destroy(joyfire);
		Destroy(gameObject);
	}
}

public virtual void  FixedUpdate (){
	if (Input.touchCount == 1)	{
		Touch touch = Input.GetTouch (0);
		if ((touch.position.x < limitx) && (touch.position.y < limity)) {
			transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (touch.position.x+fixoffset, touch.position.y, 8));
		}
		else {
			transform.localPosition = new Vector3(other.transform.localPosition.x,other.transform.localPosition.y,8);
		}
	}
	if (Input.touchCount == 2)	{
		Touch t2 = Input.GetTouch (0);		
		if (t2.position.x < limitx) transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (t2.position.x+fixoffset, t2.position.y, 8));
		// With two touches the second is checked last, so if both are in the left zone it decides
		// the position.
		t2 = Input.GetTouch (1);		
		if (t2.position.x < limitx) transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (t2.position.x+fixoffset, t2.position.y, 8));
	}
	if (Input.touchCount == 0)	transform.localPosition = new Vector3(other.transform.localPosition.x,other.transform.localPosition.y,8);
	
	var pinkie1 = Mathf.Clamp(transform.localPosition.x, joycenter - 2.5f, joycenter + 2.5f);
	var gyro1 = transform.localPosition;
	gyro1.x = pinkie1;
	transform.localPosition = gyro1;
	var pinkie2 = Mathf.Clamp(transform.localPosition.y, joyy - 2.5f, joyy + 2.5f);
	var gyro2 = transform.localPosition;
	gyro2.y = pinkie2;
	transform.localPosition = gyro2;
	spmaster.jjx = transform.localPosition.x - other.transform.localPosition.x;
	spmaster.jjy = transform.localPosition.y - other.transform.localPosition.y;
	// Only jjx gets this tighter ±1.5 limit; jjy keeps the range left by the position clamp.
	spmaster.jjx = Mathf.Clamp(spmaster.jjx,-1.5f,1.5f);
}
}
