/*
 * Fires a missile along the player's current heading. On start it copies the player's rotation; it
 * then moves forward each physics step and destroys itself after seven seconds.
 */
using UnityEngine;

[System.Serializable]
public class clustermainmissile : MonoBehaviour {
	public float speed;
	public clustermainmissile() {
	}
	public virtual void Start() {
		UnityEngine.GameObject targetroto = UnityEngine.GameObject.FindWithTag("Player");
		this.transform.rotation = targetroto.transform.rotation;
		Invoke("destro", 7);
	}
	public virtual void FixedUpdate() {
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the missile travels speed
		// units per second along its own forward axis.
		this.transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * speed);
	}
	public virtual void destro() {
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual void Main() {
	}
}
