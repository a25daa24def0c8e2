/*
 * Launches a mine at the Player-tagged object. The mine faces the player on wake, gets a forward
 * force of 5000 on start, and destroys itself ten seconds later.
 */
using UnityEngine;

[System.Serializable]
public class b52mine : MonoBehaviour {
	public UnityEngine.GameObject target;
	public b52mine() {
		target = null;
	}
	public virtual void Awake() {
		// FindWithTag returns null when no Player-tagged object exists, so the scene needs one
		// before this runs.
		target = UnityEngine.GameObject.FindWithTag("Player");
		this.transform.LookAt(target.transform.position);
	}
	public virtual void Start() {
		Invoke("destro", (float)10);
		this.rigidbody.AddRelativeForce((float)0, (float)0, (float)5000);
	}
	public virtual void destro() {
		UnityEngine.Object.Destroy(this.gameObject);
	}
	public virtual void Main() {
	}
}
