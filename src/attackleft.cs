/*
 * Starts cyclopsnav2's left-attack coroutine while a Player-tagged collider stays inside this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class attackleft : MonoBehaviour {
	public cyclopsnav2 otherscript;
	public bool once;
	public attackleft() {
		otherscript = null;
		once = false;
	}
	public virtual void OnTriggerStay(UnityEngine.Collider other) {
		// OnTriggerStay fires on every physics step, so a new coroutine can start each step while
		// the player remains.
		if (other.gameObject.tag == "Player")
			StartCoroutine_Auto(otherscript.goattackleft());
	}
	public virtual void Main() {
	}
}
