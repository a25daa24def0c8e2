/*
 * When a SpaceCraft-tagged collider enters, calls close on every script of cam and of its
 * children.
 */
using UnityEngine;

[System.Serializable]
public class camchange : MonoBehaviour {
	public UnityEngine.GameObject cam;
	public camchange() {
		cam = null;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other){
		if (other.gameObject.tag == "SpaceCraft")
			changecam();
	}
	public virtual void changecam() {
		// BroadcastMessage by default requires a receiver and logs an error if no component there
		// has a close method.
		cam.BroadcastMessage("close");
	}
	public virtual void Main() {
	}
}
