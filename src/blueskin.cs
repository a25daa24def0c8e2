/*
 * Sets the skin index of the currently chosen plane to 1 when the player touches this trigger,
 * storing it both in mpmaster and in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class blueskin : MonoBehaviour {
	public bool able;
	public blueskin() {
		able = false;
	}
	public virtual void Awake() {
	}
	/// <summary>
	/// Because Start is a coroutine, arming waits 0.75 seconds, so player contacts during that time
	/// change nothing.
	/// </summary>
	public virtual System.Collections.IEnumerator Start() {
		yield return new UnityEngine.WaitForSeconds(0.75f);
		
		able = true;
	}
	public virtual System.Collections.IEnumerator reset() {
		yield return new UnityEngine.WaitForSeconds(1.5f);
		able = true;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other) {
		if (other.gameObject.tag == "Player")
			skinny();
	}
	public virtual void skinny() {
		if (able) {
			// chooseplane values 3, 2, 1 and 0 select pantherskin, thundercatskin, viperskin and
			// baraskin; any other value changes nothing. The PlayerPrefs key is the one
			// baracudaskin reads back on wake.
			if (mpmaster.chooseplane == 3) {
				mpmaster.pantherskin = 1;
				UnityEngine.PlayerPrefs.SetInt("pantherskin", 1);
			}
			if (mpmaster.chooseplane == 2) {
				mpmaster.thundercatskin = 1;
				UnityEngine.PlayerPrefs.SetInt("thundercatskin", 1);
			}
			if (mpmaster.chooseplane == 1) {
				mpmaster.viperskin = 1;
				UnityEngine.PlayerPrefs.SetInt("viperskin", 1);
			}
			if (mpmaster.chooseplane == 0) {
				mpmaster.baraskin = 1;
				UnityEngine.PlayerPrefs.SetInt("baraskin", 1);
			}
		}
	}
	public virtual void Main() {
	}
}
