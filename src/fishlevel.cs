/*
 * A trigger that, when the Player enters, removes the player, swaps this object's material, plays
 * a sound and loads the scene skybattleslevel10 one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fishlevel : MonoBehaviour
{
	public bool able;
	public bool once;
	public string level;
	public float xx = 0.475f;
	public float os;
	public Material mat;
	

	public fishlevel () {

	}

	public void Awake() {

	}

	public void Start() {
		able = true;

		}

	public IEnumerator loady ()
	{
		renderer.material = mat;
		audio.Play();
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel(level);

		}

	

	public void OnTriggerEnter (Collider other) {
			if (other.gameObject.tag == "Player") {
					// Set before loady starts, because loady reads it after its wait.
					level = "skybattleslevel10";
					Destroy (other.gameObject);
					StartCoroutine (loady ());

		}
		
}



	public void Main() {
	}
}
