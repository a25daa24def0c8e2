/*
 * Applies the saved skin choice. baraskin is read from PlayerPrefs on wake, and each frame the
 * main texture is set to that index in skinny.
 */
using UnityEngine;

[System.Serializable]
public class baracudaskin : MonoBehaviour {
	public UnityEngine.Texture2D[] skinny;
	public baracudaskin() {
	}
	public virtual void Awake() {
		mpmaster.baraskin = UnityEngine.PlayerPrefs.GetInt("baraskin");
	}
	public virtual void Update() {
		// Because this runs every frame, changes other scripts make to mpmaster.baraskin appear at
		// once; the index must lie within skinny.
		this.renderer.material.SetTexture("_MainTex", skinny[mpmaster.baraskin]);
	}
	public virtual void Main() {
	}
}
