/*
 * Plays a particle burst for 5 seconds each time check fires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fishsplashrandom : MonoBehaviour
{
	public bool able;
	public ParticleSystem part;
	
	public fishsplashrandom () {
	
	}

	public void check ()
	{
			able = !able;

		if (able)
				StartCoroutine (splash ());
		
		}

	public IEnumerator splash () {
		part.Play();
		yield return new WaitForSeconds(5);
		part.Stop();
		able = false;
		}

	public void Main() {
		// The integer Range gives a fixed interval of 7–14 s, longer than the 5 s burst, so every
		// check starts one.
		InvokeRepeating("check",3f,Random.Range(7,15));
	}
}
