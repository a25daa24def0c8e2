/*
 * Stops the object short of obstacles. Each physics step it casts a ray forward; when the hit is
 * closer than 5 units it zeroes velocity and pushes back with a force of 100 along its own forward
 * axis.
 */
using UnityEngine;

[System.Serializable]
public class collstopplane : MonoBehaviour {
	public float dist;
	public float offset;
	public float t;
	public float dir;
	public Transform myt;
	public bool ishit;
	public UnityEngine.LayerMask layerm;
	public float rotoy;
	public bool able;
	public collstopplane() {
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
	public virtual void FixedUpdate() {
		UnityEngine.RaycastHit hit;
		hit = new UnityEngine.RaycastHit();
		// The ray has no maximum distance, so scaling the direction by 0.1 does not shorten it;
		// only the dist < 5 check limits the reaction.
		if (UnityEngine.Physics.Raycast(myt.position, myt.forward * 0.1f, out hit)) {
			ishit = true;
			dist = hit.distance;
			if (dist < 5) {
				this.rigidbody.velocity = UnityEngine.Vector3.zero;
				this.rigidbody.AddRelativeForce((float)0, (float)0, (float)-100);
			}
		}
	}
	public virtual void Main() {
	}
}
