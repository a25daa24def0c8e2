/*
 * Plays two particle systems for 3 seconds when this object enters a floor trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fishsplash : MonoBehaviour
{
	public bool able;
	public ParticleSystem part;
	public ParticleSystem splasher;
	
	public fishsplash () {
	
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "floor") {
				// able blocks a second splash until the running one ends and clears it.
				if (!able) {
				StartCoroutine(splash ());
				
				able=true;
				}
		}
	}

	public IEnumerator splash () {
		print("splash");
		splasher.Play();
		part.Play();
		yield return new WaitForSeconds(3);
		splasher.Stop();
		part.Stop();
		able = false;
		}

	public void Main() {
	}
}
