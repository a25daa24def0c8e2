/*
 * Plays a water splash: lays the object flat, flickers its alpha, and moves it to height -96. It
 * then fades it and splashradial2 out together and destroys itself 7 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class gosplash : MonoBehaviour
{
	public GameObject splashradial2;
	public bool able;
	public float i;

	
	public gosplash () {

	}

	public void Awake () {
		transform.eulerAngles = new Vector3(90,0,0);
	}

	public IEnumerator Start() {
		audio.Play();
		Color watery = renderer.material.color;
		watery.a = 0.2f;
		renderer.material.color = watery;
		// Alpha stays at 0.2 for two frames before it is raised to 0.5.
		yield return null;

	
		yield return null;
		Color wateryreset = renderer.material.color;
		wateryreset.a = 0.5f;
		renderer.material.color = wateryreset;
		animation.Rewind();
		animation.Play();
		Vector3 pos = transform.position;
		pos.y = -96;
		transform.position = pos;
		i = 1.0f;
		while (i > 0) {
		yield return null;
						Color trans = renderer.material.color;
						trans.a = i;
						renderer.material.color = trans;

						Color trans2 = splashradial2.renderer.material.color;
						trans2.a = i;
						splashradial2.renderer.material.color = trans2;

						// Dropping 0.005 per frame from 1 takes about 200 frames to reach zero.
						i -= 0.005f;
				}

		yield return new WaitForSeconds(7);
		Destroy (gameObject);
	}

	public void reset () {
		able = false;
		}

	public void Main() {
	}
}
