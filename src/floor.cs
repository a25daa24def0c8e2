/*
 * When the Player enters this trigger, runs otherscript's destro coroutine, hosted on this
 * component.
 */
using UnityEngine;

public class floor : MonoBehaviour
{
	public spdamage otherscript;

	public floor () {

	}

	public void OnTriggerEnter (Collider other) {
				if (other.gameObject.tag == "Player") {
						StartCoroutine (otherscript.destro ());

				}
		}		

	public void Main() {
	}
}
