/*
 * Starts a helicopter attack when the player is in range. Enter, stay and exit events from a
 * Player-tagged collider all call shoot, which starts heli1's attack at most once per ten seconds.
 * A second flag, once, is cleared by delay and limits how often the triggers call shoot.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botshoot : MonoBehaviour {
	public Rigidbody projectile;
	public bool onceonce;
	public bool once;
	public heli1 other;
	public botshoot() {
		projectile = null;
		onceonce = false;
		once = false;
		other = null;
	}
	/// <summary>
	/// Starts the helicopter's attack, at most once in a 10 s cooldown. No projectile is spawned here.
	/// </summary>
	public virtual void shoot() {
		if (!onceonce) {
			onceonce = true;
			other.goattack();
			// The Invoke re-arms onceonce after ten seconds, however many trigger calls arrive in
			// the meantime.
			Invoke("attackreset", (float)10);
		}
	}
	public virtual void attackreset() {
		onceonce = false;
	}
	public virtual System.Collections.IEnumerator delay() {
		// Four frame yields plus one second: at 60 frames per second that is about 1.07 seconds
		// before the triggers may call shoot again.
		yield return null;
		yield return null;
		yield return null;
		yield return null;
		yield return new UnityEngine.WaitForSeconds((float)1);
		once = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.CompareTag("Player") && !once) {
			UnityEngine.MonoBehaviour.print("shoot player");
			shoot();
			once = true;
			StartCoroutine_Auto(delay());
		}
	}
	public virtual void OnTriggerStay(UnityEngine.Collider other) {
		if (other.gameObject.CompareTag("Player") && !once) {
			UnityEngine.MonoBehaviour.print("shoot player");
			shoot();
			once = true;
			StartCoroutine_Auto(delay());
		}
	}
	
	/// <summary>
	/// Exit is handled like enter and stay, so leaving range can still start an attack if both
	/// flags allow it.
	/// </summary>
	public virtual void OnTriggerExit(UnityEngine.Collider other) {
		if (other.gameObject.CompareTag("Player") && !once) {
			UnityEngine.MonoBehaviour.print("shoot player");
			shoot();
			once = true;
			StartCoroutine_Auto(delay());
		}
	}
	
	public virtual void Main() {
	}
}
