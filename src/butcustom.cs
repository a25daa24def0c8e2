/*
 * Loads the hangar scene when the player enters this trigger. It plays the sound on the linked
 * spmpmenu2 object first and clears mpmaster.fromlobby.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class butcustom : MonoBehaviour {
	public bool once;
	public spmpmenu2 other;
	public butcustom() {
		once = false;
		other = null;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other){
		if (other.gameObject.tag == "Player") {
			UnityEngine.MonoBehaviour.print("customize");
			StartCoroutine_Auto(loady());
		}
	}
	public virtual System.Collections.IEnumerator loady() {
		// once lets only the first entry run the one-second sequence; nothing in this class clears
		// it.
		if (once == false) {
			once = true;
			// this.other is the spmpmenu2 field; in OnTriggerEnter, other is the collider
			// parameter.
			this.other.audio.Play();
			yield return new UnityEngine.WaitForSeconds((float)1);
			mpmaster.fromlobby = false;
			Application.LoadLevel("hangar");
		}
	}
	public virtual void Main() {
	}
}
