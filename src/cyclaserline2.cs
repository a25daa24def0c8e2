/*
 * Animates a sweeping laser beam. Every three seconds, check toggles able, resets the beam's x and
 * y scale, and starts or stops its sound. Each physics step the beam's local pitch swings back and
 * forth. While the beam is on, it raycasts forward and stretches its z scale to the hit distance;
 * on a miss, or on a hit tagged stay, it falls back to a z scale of 1.
 */
using UnityEngine;

[System.Serializable]
public class cyclaserline2 : MonoBehaviour {
	public float dist;
	public float offset;
	public float t;
	public float dir;
	public Transform myt;
	public bool ishit;
	public UnityEngine.LayerMask layerm;
	public float rotoy;
	public bool able;
	public cyclaserline2() {
		dist = 0.0f;
		t = 0.0f;
		ishit = false;
		rotoy = 0.0f;
		able = true;
	}
	public virtual void Awake() {
		myt = this.transform;
		able = true;
	}
	public virtual void check() {
		able = !able;
		if (able) {
			float pixx = 0.00469f;
			UnityEngine.Vector3 pz = myt.localScale;
			pz.x = pixx;
			myt.localScale = pz;
			float piyy = 0.0892f;
			UnityEngine.Vector3 pzz = myt.localScale;
			pzz.y = piyy;
			myt.localScale = pzz;
			this.audio.Play();
		}
		else
			this.audio.Stop();
	}
	public virtual void FixedUpdate() {
		// PingPong(time * 0.5, 1) runs 0 to 1 and back over four seconds, so the pitch sweeps from
		// -10 to 40 degrees and back.
		rotoy = -10 + UnityEngine.Mathf.PingPong (UnityEngine.Time.time * 0.5f, 1) * 50;
		float piox = rotoy;
		UnityEngine.Vector3 piz = myt.localEulerAngles;
		piz.x = piox;
		myt.localEulerAngles = piz;
		UnityEngine.RaycastHit hit;
		if (able) {
			
			// The z scale uses dist from the previous step's raycast, so the beam length lags one
			// physics step behind the hit.
			float pixy = dist;
			UnityEngine.Vector3 pzz = myt.localScale;
			pzz.z = pixy;
			myt.localScale = pzz;
			t += dir * UnityEngine.Time.deltaTime;
			hit = new UnityEngine.RaycastHit();
			if (UnityEngine.Physics.Raycast(this.transform.position, this.transform.forward, out hit)) {
				ishit = true;
				// Example: a hit 10 units away with offset 2 gives dist = 10 * 2 * 0.85 = 17.
				dist = (hit.distance * offset)*0.85f;
				if (hit.transform.gameObject.tag == "stay")
					ishit = false;
			}
			else
				ishit = false;
			UnityEngine.Debug.DrawLine(this.transform.position, hit.point);
		}
		if(!able)
			myt.localScale = UnityEngine.Vector3.zero;
		if (!ishit && able) {
			int pixy = 1;
			UnityEngine.Vector3 pzz = this.transform.localScale;
			pzz.z = pixy;
			this.transform.localScale  = pzz;
		}
	}
	public virtual void Main() {
		InvokeRepeating("check", (float)3, (float)3);
	}
}
