/*
 * Turns the object gradually toward a chase point that lerps toward target each late frame and is
 * held at the object's own height.
 */
using UnityEngine;

[System.Serializable]
public class airshipnavigator2 : MonoBehaviour {
	public Transform target;
	public Transform thetarget;
	public UnityEngine.Vector3 offset;
	public float rotSpeed;
	public float dist;
	public float speed;
	public airshipnavigator2() {
		target = null;
		thetarget = null;
		this.offset = -UnityEngine.Vector3.forward;
		dist = 0.0f;
	}
	public virtual void LateUpdate() {
		bool aa = true;
		// When spmaster reports the plane destroyed, the rotation blend drops to 0.01 per frame
		// and the turn slows; rotSpeed is not restored in this class.
		if (spmaster.planeisdestroyed == aa)
			rotSpeed = 0.01f;
		float travelSpeed = (float)(speed * UnityEngine.Time.deltaTime);
		thetarget.transform.position = UnityEngine.Vector3.Lerp(thetarget.transform.position, target.transform.position, travelSpeed);
		UnityEngine.Vector3 pz = thetarget.position;
		// Copying the object's own y onto the chase point keeps LookRotation level, so the turn
		// never pitches up or down.
		pz.y = this.transform.position.y;
		thetarget.position = pz;
		this.transform.rotation = UnityEngine.Quaternion.Lerp(this.transform.rotation, UnityEngine.Quaternion.LookRotation(thetarget.position - this.transform.position), rotSpeed);
	}
	public virtual void Main() {
	}
}
