/*
 * Warns, then destroys, when plane strays too far from center. Once a second, check measures that
 * distance; beyond max it shows bor and increments t, and back within max it resets t and hides
 * the warning.
 */
using UnityEngine;

[System.Serializable]
public class borderbydist : MonoBehaviour {
	public UnityEngine.GameObject bor;
	public Transform plane;
	public Transform myt;
	public Transform center;
	public bool isborder;
	public bool able;
	public spdamage dam;
	public int t;
	public float dist;
	public float max;
	public borderbydist() {
		bor = null;
		plane = null;
		center = null;
		isborder = false;
		able = false;
		dam = null;
		t = 0;
		dist = 0.0f;
	}
	public virtual void Awake() {
		myt = this.transform;
	}
	public virtual void check() {dist = UnityEngine.Vector3.Distance(plane.position, center.position);
		if (dist > max) {
			isborder = true;
			bor.renderer.enabled = true;
			t++;
			// With one check per second, t > 9 first holds on the tenth straight check past max,
			// and destro starts again on every check after it.
			if (t > 9)
				StartCoroutine_Auto(dam.destro());
		}
		else {
			t = 0;
			isborder = false;
			bor.renderer.enabled = false;
		}
	}
	public virtual void Main() {
		InvokeRepeating("check", (float)1, (float)1);
	}
}
