/*
 * Sets the playback speed of the clip named animationname to speedy, once, on wake.
 */
using UnityEngine;

[System.Serializable]
public class animationspeed : MonoBehaviour {
	public string animationname;
	public float speedy;
	public animationspeed() {
	}
	public virtual void Awake() {
		this.animation[animationname].speed = speedy;
	}
	public virtual void Main() {
	}
}
