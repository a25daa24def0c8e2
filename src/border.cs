/*
 * Counts how long the object stays inside a border-tagged trigger. Once a second, check shows the
 * warning renderer bor and increments t while inside; leaving clears the count, and the next check
 * hides bor.
 */
using UnityEngine;

[System.Serializable]
public class border : MonoBehaviour {
	public UnityEngine.GameObject bor;
	public bool isborder;
	public bool able;
	public spdamage dam;
	public int t;
	public border() {
		bor = null;
		isborder = false;
		able = false;
		dam = null;
		t = 0;
	}
	public virtual void check() {
		if (isborder) {
			bor.renderer.enabled = true;
			t++;
			// t > 7 is first true on the eighth straight check inside, about eight seconds; every
			// later check starts destro again.
			if (t > 7)
				StartCoroutine_Auto(dam.destro());
		}
		else {
			t = 0;
			bor.renderer.enabled = false;
		}
	}
	public virtual void OnTriggerStay(UnityEngine.Collider other) {
		if (other.gameObject.tag == "border")
			isborder = true;
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other) {
		if (other.gameObject.tag == "border") {
			isborder = false;
			t = 0;
		}
	}
	public virtual void Main() {
		InvokeRepeating("check", (float)1, (float)1);
	}
}
