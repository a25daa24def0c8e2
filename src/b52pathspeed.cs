/*
 * Sets the playback speeds of the clips path1, path2 and path3 from the inspector values, once on
 * wake.
 */
using UnityEngine;

[System.Serializable]
public class b52pathspeed : MonoBehaviour {
	public float speedy1;
	public float speedy2;
	public float speedy3;
	public b52pathspeed() {
	}
	public virtual void Awake() {
		this.animation["path1"].speed = speedy1;
		this.animation["path2"].speed = speedy2;
		this.animation["path3"].speed = speedy3;
	}
	public virtual void Main() {
	}
}
