/*
 * Returns to a menu scene when the player leaves this trigger. It plays the attached sound, waits
 * half a second, then loads one of two scenes, chosen by mpmaster.fromlobby.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class backtomenu : MonoBehaviour {
	public bool able;
	public backtomenu() {
		able = false;
	}
	public virtual void Awake() {
	}
	public virtual void Start() {
		able = true;
	}
	public virtual System.Collections.IEnumerator reset() {
		yield return new UnityEngine.WaitForSeconds(1.5f);
		able = true;
	}
	public virtual System.Collections.IEnumerator loady() {
		this.audio.Play();
		// The half-second wait lets the sound start before LoadLevel replaces the scene.
		yield return new UnityEngine.WaitForSeconds(0.5f);
		if (mpmaster.fromlobby)
			Application.LoadLevel ("skybattles-mplobby");
		else
			Application.LoadLevel ("menuspmp");
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other){
		if (other.gameObject.tag == "Player" && able)
			StartCoroutine_Auto(loady());
	}
	public virtual void Main() {
	}
}
