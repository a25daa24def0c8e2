/*
 * Moves a beam's aim point and turns the beam on or off. Once a second, check compares the
 * parent's x and z offsets from target with the open range limit2 to limit1. Inside either range
 * it shows the stream, plays the particles and sets able; otherwise it hides them and stops them.
 * While able is set, LateUpdate eases the aim point toward target at a fixed height of 100 and
 * restarts the sound whenever it stops.
 */
using UnityEngine;

[System.Serializable]
public class beamtarget : MonoBehaviour {
	public Transform target;
	public float limit1;
	public float limit2;
	public bool able;
	public float xx;
	public float zz;
	public Transform myt;
	public Transform parent;
	public float speed;
	public UnityEngine.GameObject stream;
	public UnityEngine.ParticleSystem part;
	public beamtarget() {
		target = null;
		parent = null;
		stream = null;
		part = null;
	}
	public virtual void Awake() {
		myt = this.transform;
	}
	public virtual void LateUpdate() {
		if (!this.audio.isPlaying && able)
			this.audio.Play();
		if (able) {
			myt.position = UnityEngine.Vector3.Lerp(myt.position, target.position, UnityEngine.Time.deltaTime*speed);
			int pixy = 100;
			UnityEngine.Vector3 pz = myt.position;
			pz.y = pixy;
			myt.position = pz;
		}
	}
	public virtual void check() {
		xx = parent.position.x - target.position.x;
		zz = parent.position.z - target.position.z;
		// Example: with limit1 = 20 and limit2 = -20, a parent 10 units along x from target gives
		// xx = 10, which is in range, so the beam turns on whatever zz is.
		if (xx < limit1 && xx > limit2) {
			stream.renderer.enabled = true;
			part.Play();
			able = true;
			}
		else if (zz < limit1 && zz > limit2) {
			stream.renderer.enabled = true;
			able = true;
			part.Play();
		}
		else {
			able = false;
			stream.renderer.enabled = false;
			part.Stop();
			if (this.audio.isPlaying)
				this.audio.Stop();
		}
	}
	public virtual void Main() {
		InvokeRepeating("check", (float)1, (float)1);
	}
}
