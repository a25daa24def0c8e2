/*
 * Moves on to the next mission when the player enters this trigger. In joystick mode it hides the
 * cursor on wake and on start. loady then plays the sound, waits a second, hides the cursor and
 * loads the scene mapped from spmaster.level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class continuemission : MonoBehaviour {
	public bool once;
	public continuemission() {
		once = false;
	}
	public virtual void Awake() {
		if (spmaster.joystick)
			UnityEngine.Screen.showCursor = false;
	}
	public virtual void Start() {
		if (spmaster.joystick)
			UnityEngine.Screen.showCursor = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other){
		if (other.gameObject.tag == "Player") {
			StartCoroutine_Auto(loady());
		}
	}
	public virtual System.Collections.IEnumerator loady() {
		// once keeps repeated entries from running the one-second sequence more than once.
		if (once == false) {
			once = true;
			this.audio.Play();
			yield return new UnityEngine.WaitForSeconds((float)1);
			UnityEngine.Screen.showCursor = false;
			UnityEngine.MonoBehaviour.print("do next");
			once = true;
			// Levels 7, 9, 8, 10, 6, 2, 12, 11 and 15 each map to one scene; for example, level 7
			// loads skybattleslevel6. Any other level loads nothing, and because once stays set,
			// later entries also do nothing.
			if (spmaster.level == 7)
				Application.LoadLevel("skybattleslevel6");
			if (spmaster.level == 9)
				Application.LoadLevel("skybattleslevel11");
			if (spmaster.level == 8)
				Application.LoadLevel("skybattleslevel12");
			if (spmaster.level == 10)
				Application.LoadLevel("skybattleslevel9");
			if (spmaster.level == 6)
				Application.LoadLevel("skybattleslevel14");
			if (spmaster.level == 2)
				Application.LoadLevel("skybattleslevel10");
			if (spmaster.level == 12)
				Application.LoadLevel("skybattleslevel2");
			if (spmaster.level == 11)
				Application.LoadLevel("skybattleslevel15");
			if (spmaster.level == 15)
				Application.LoadLevel("skybattleslevel8");
		}
	}
	public virtual void Main() {
	}
}
