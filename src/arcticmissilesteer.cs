/*
 * Points the object straight at target on every physics step.
 */
using UnityEngine;

[System.Serializable]
public class arcticmissilesteer : MonoBehaviour {
	public Transform target;
	public float damping;
	public bool smooth;
	public arcticmissilesteer() {
		target = null;
		damping = 6f;
		smooth = true;
	}
	public virtual void FixedUpdate() {
		// LookAt sets the whole rotation at once, so the heading matches the target exactly each
		// step, with no easing.
		this.transform.LookAt(target);
	}
	public virtual void Start() {
	}
	public virtual void Main() {
	}
}
