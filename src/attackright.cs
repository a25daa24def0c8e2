/*
 * Starts cyclopsnav2's right-attack coroutine while a Player-tagged collider stays inside this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class attackright : MonoBehaviour {
	public cyclopsnav2 otherscript;
	public bool once;
	public attackright() {
		otherscript = null;
		once = false;
	}
	public virtual void OnTriggerStay(UnityEngine.Collider other) {
		// OnTriggerStay repeats every physics step, so a new coroutine can start on each step the
		// player stays.
		if (other.gameObject.tag == "Player")
			StartCoroutine_Auto(otherscript.goattackright());
	}
	public virtual void Main() {
	}
}
