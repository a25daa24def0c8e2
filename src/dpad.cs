/*
 * Turns on the on-screen pad when the player enters: sets spmaster.dpad, saves it to PlayerPrefs
 * so it persists, and swaps the background to mat2.
 */
using UnityEngine;

[System.Serializable]
public class dpad : MonoBehaviour {

public	Material mat1;
public	Material mat2;
public	GameObject bg;

public virtual void  OnTriggerEnter ( Collider   other ){
	if (other.gameObject.tag == "Player") {
		this.audio.Play();
		spmaster.dpad = true;
		bg.renderer.material = mat2;
		PlayerPrefs.SetInt("dpad",1);
		print ("dpad is now true");
	}
}
}
