/*
 * Flies a bomber by reacting to tagged triggers. 'right' crossfades to a right-turn clip, 'left'
 * runs the timed lefto sequence, and 'up' or 'world' start a pitch-up manoeuvre unless one is
 * already running. Each physics step adds twice xx to the pitch, and above height 170 a downward
 * force is applied unless the 'down' clip is playing. The coroutines work by setting xx, magy,
 * magz and able over time.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class b52nav3 : MonoBehaviour {
	public int t;
	public string taggy;
	public bool goup;
	public float x;
	public float xx;
	public float yy;
	public float zz;
	public float magy;
	public float magz;
	public bool able;
	public int i;
	public b52nav3() {
		t = 0;
		yy = 0.0f;
		zz = 0.0f;
		i = 0;
	}
	public virtual void Awake() {
		this.animation["straight"].speed = 0.5f;
	}
	public virtual void Start() {
	}
	public virtual void FixedUpdate() {
		// A steady downward force of 15 per step pulls the bomber back toward height 170 whenever
		// the 'down' clip is not playing.
		if (!(this.transform.position.y <= 170) && !this.animation.IsPlaying("down"))
			this.rigidbody.AddForce((float)0, (float)-15, (float)0);
		// The pitch change is applied per physics step, so xx = -0.1 turns the nose by 0.2 degrees
		// each step, which is 10 degrees per second with a 0.02 s step.
		float pixy = this.transform.eulerAngles.x+(xx*2);
		UnityEngine.Vector3 pz = this.transform.eulerAngles;
		pz.x = pixy;
		this.transform.eulerAngles = pz;
	}
	public virtual System.Collections.IEnumerator upwego() {
		// The pitch rate ramps through -0.02 and -0.05 for two frames each, holds -0.1 for one
		// second, ramps back, pauses a second, then pitches at +0.1 for a second. Clearing goup at
		// the end lets a later trigger start the sequence again.
		xx = -0.02f;
		yield return null;
		yield return null;
		xx = -0.05f;
		yield return null;
		yield return null;
		xx = -0.1f;
		UnityEngine.MonoBehaviour.print("up");
		yield return new UnityEngine.WaitForSeconds((float)1);
		xx = -0.05f;
		yield return null;
		yield return null;
		xx = -0.02f;
		yield return null;
		yield return null;
		xx = 0;
		yield return new UnityEngine.WaitForSeconds((float)1);
		xx = 0.1f;
		yield return new UnityEngine.WaitForSeconds((float)1);
		xx = 0;
		goup = false;
	}
	public virtual System.Collections.IEnumerator righto() {
		this.animation.CrossFade("right");
		UnityEngine.MonoBehaviour.print("right");
		yield return new UnityEngine.WaitForSeconds((float)3);
		able = false;
	}
	public virtual System.Collections.IEnumerator lefto() {
		// magy and magz swing one way for three seconds and back for three; then they, yy and zz
		// are zeroed.
		magy = -0.01f;
		magz = -0.2f;
		yield return new UnityEngine.WaitForSeconds((float)3);
		magy = 0.001f;
		magz = 0.2f;
		yield return new UnityEngine.WaitForSeconds((float)3);
		magz = 0;
		zz = 0;
		magy = 0;
		yy = 0;
		able = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		 taggy = other.gameObject.tag;
		if (taggy == "right") {
			able = true;
			StartCoroutine_Auto(righto());
		}
		if (taggy == "left") {
			able = true;
			StartCoroutine_Auto(lefto());
		}
		// The goup check keeps two pitch sequences from overlapping, since both would write xx.
		if (taggy == "up" && goup == false) {
			goup = true;
			StartCoroutine_Auto(upwego());
		}
		if (taggy == "world" && goup == false) {
			UnityEngine.MonoBehaviour.print("world");
			goup = true;
			StartCoroutine_Auto(upwego());
		}
	}
	public virtual void Main() {
	}
}
