/*
 * Loads a fixed scene when the player flies into this trigger. The player object is destroyed,
 * this object's material becomes mat, the sound plays, and the scene loads after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cavelevel : MonoBehaviour {
	public bool able;
	public bool once;
	public string level;
	public float xx;
	public float os;
	public UnityEngine.Material mat;
	public cavelevel() {
		able = false;
		once = false;
		xx = 0.475f;
		os = 0.0f;
		mat = null;
		able = false;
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
			// level is set here on each entry, so whatever the inspector held is replaced.
			level = "skybattleslevel12";
			// Destroying the player means this player object cannot re-enter and start a second
			// load during the wait.
			UnityEngine.Object.Destroy(other.gameObject);
			StartCoroutine_Auto(loady());
		}
	}
	public virtual void Main() {
	}
}
