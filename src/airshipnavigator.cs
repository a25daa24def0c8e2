/*
 * Steers a physics-driven airship by gliding a pursuit point and turning the ship to face it every
 * frame. When target is more than 100 units away, the point glides toward target with drag 1;
 * within 100 units it glides toward thetarget2 and drag rises to 55, slowing the ship.
 */
using UnityEngine;

[System.Serializable]
public class airshipnavigator : MonoBehaviour {
	public Transform target;
	public Transform thetarget;
	public Transform thetarget2;
	public float dist;
	public float speed;
	public airshipnavigator() {
		thetarget = null;
		thetarget2 = null;
		dist = 0.0f;
	}
	public virtual void Update() {
		// Vector3.Lerp clamps this factor to 1, so a large speed snaps the point straight onto its
		// goal.
		float travelSpeed = (float)(speed * UnityEngine.Time.deltaTime);
		dist = UnityEngine.Vector3.Distance(target.position, this.transform.position);
		if (!(dist <= 100)) {
			this.rigidbody.drag = (float)1;
			thetarget.transform.position = UnityEngine.Vector3.Lerp(thetarget.transform.position, target.transform.position, travelSpeed);
		}
		else {
			thetarget.transform.position = UnityEngine.Vector3.Lerp(thetarget.transform.position, thetarget2.transform.position, travelSpeed);
			this.rigidbody.drag = (float)55;
		}
		this.transform.LookAt(thetarget);
	}
	public virtual void Main() {
	}
}
