/*
 * Sends the player to another scene on contact. The player object is destroyed, this object
 * switches to mat and plays its sound, and the scene named in level loads one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bomberlevel : MonoBehaviour {
	public bool able;
	public bool once;
	public string level;
	public float xx;
	public float os;
	public UnityEngine.Material mat;
	public bomberlevel() {
		able = false;
		once = false;
		xx = 0.475f;
		os = 0.0f;
		mat = null;
	}
	public virtual void Awake() {
	}
	public virtual void Start() {
		able = true;
	}
	public virtual System.Collections.IEnumerator loady() {
		this.renderer.material = mat;
		this.audio.Play();
		yield return new UnityEngine.WaitForSeconds(1.0f);
		Application.LoadLevel(level);
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other){
		if (other.gameObject.tag == "Player") {
			// level is assigned here on every entry, so any inspector value is replaced.
			level = "skybattleslevel9";
			// Once destroyed, this player object cannot enter again and start a second load during
			// the one-second wait.
			UnityEngine.Object.Destroy(other.gameObject);
			StartCoroutine_Auto(loady());
		}
	}
	public virtual void Main() {
	}
}
