/*
 * Starts cyclopsnav2's front-attack coroutine each time a Player-tagged collider enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class attackfront : MonoBehaviour {
	public cyclopsnav2 otherscript;
	public bool once;
	public attackfront() {
		otherscript = null;
		once = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		// The coroutine runs on this component, so its lifetime depends on this object and not on
		// otherscript.
		if (other.gameObject.tag == "Player")
			StartCoroutine_Auto(otherscript.goattackfront());
	}
	public virtual void Main() {
	}
}
