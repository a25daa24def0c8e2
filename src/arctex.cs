/*
 * Scrolls the renderer's main texture and its bump map in perpendicular directions, by 0.1 every
 * 0.05 seconds, once Main schedules tex.
 */
using UnityEngine;

[System.Serializable]
public class arctex : MonoBehaviour {
	public float scrollSpeed;
	public float offset;
	public arctex() {
		scrollSpeed = 0.5f;
		offset = 0.0f;
	}
	public virtual void Start() {
	}
	public virtual void tex() {
		offset += 0.1f;
		this.renderer.material.mainTextureOffset = new UnityEngine.Vector2((float)0, -offset);
		this.renderer.material.SetTextureOffset("_BumpMap", new UnityEngine.Vector2(offset, (float)0));
	}
	public virtual void Main() {
		InvokeRepeating("tex", 0.05f, 0.05f);
	}
}
