/*
 * Drives a plane's animation from trigger tags. Entering a trigger crossfades to the clip with the
 * same name as the tag, at half speed. An 'up' trigger instead runs a timed pitch manoeuvre, which
 * LateUpdate applies by adding xx to x every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class b52nav2 : MonoBehaviour {
	public int t;
	public string taggy;
	public bool goup;
	public float x;
	public float xx;
	public b52nav2() {
		t = 0;
	}
	public virtual void Awake() {
		this.animation["straight"].speed = 0.5f;
	}
	public virtual void Start() {
	}
	public virtual void Update() {
		if (taggy != "up")
			this.animation.CrossFade(taggy);
	}
	public virtual System.Collections.IEnumerator upwego() {
		// The manoeuvre lasts nine seconds: three seconds pitching by -0.1 per frame, three level,
		// then three at +0.1, which at a steady frame rate roughly cancels the first phase.
		xx = -0.1f;
		yield return new UnityEngine.WaitForSeconds((float)3);
		xx = 0;
		yield return new UnityEngine.WaitForSeconds((float)3);
		xx = 0.1f;
		yield return new UnityEngine.WaitForSeconds((float)3);
		xx = 0;
		goup = false;
	}
	public virtual void LateUpdate() {
		if (goup) {
			// x is a running total and is not reset between manoeuvres, so the angle written here
			// is absolute and replaces any pitch the animation set this frame.
			x += xx;
			float pixy = x;
			UnityEngine.Vector3 pz = this.transform.localEulerAngles;
			pz.x = pixy;
			this.transform.localEulerAngles = pz;
		}
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		taggy = other.gameObject.tag;
		if (taggy != "up")
			this.animation[taggy].speed = 0.5f;
		if (taggy == "up") {
			goup = true;
			StartCoroutine_Auto(upwego());
		}
	}
	public virtual void Main() {
	}
}
