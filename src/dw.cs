/*
 * Runs a boss's attack cycle: check, repeated every 5 seconds after an 8 second delay once Main
 * runs, picks one of three attack coroutines at random while spmaster.bosskills is 0. Each attack
 * first checks that fish1 here and searock1/searock2 on f2 are all idle, so attacks never overlap.
 * It then starts the matching coroutine on tt and plays animations and audio cues on a timer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class dw : MonoBehaviour
{

	public Transform target;
	public Transform myt;
	public float speedy;
	public ParticleSystem spl;
	public GameObject roar;
	public int randy;
	public int randy2;
	public float delay1;
	public float delay2;
	public float delay3;
	public GameObject f2;
	public firefishmissile missile;
	public targetoverlayfollowfish tt;

	public void Awake ()
	{
		// Reset on Awake so that check, which only attacks while bosskills is 0, starts out
		// active.
		spmaster.bosskills = 0;


		animation["fish1"].speed = speedy;	
		f2.animation["searock2"].speed = 0.25f;

	}
	
	public void check ()
	{

			if (spmaster.bosskills == 0) {
			
			// Range(0,20) yields 0–19: 0–5 (6 in 20) runs fish3, 16–19 (4 in 20) runs fish2, and
			// 6–15 (10 in 20) runs fish1.
			randy = Random.Range (0, 20);
			if (randy < 6)
					StartCoroutine (fish3 ());
			else if (randy > 15)
					StartCoroutine (fish2 ());
			else
					StartCoroutine (fish1 ());			
			}
	
	}
				
	public IEnumerator fish1 ()
	{


	if (!animation.IsPlaying ("fish1") && !f2.animation.IsPlaying ("searock2") && !f2.animation.IsPlaying ("searock1")) {
			// Copies the target's z and then its x in two steps, keeping this object's own height.
			Vector3 pos = myt.position;
			pos.z = target.position.z;
			myt.position = pos;
			pos = myt.position;
			pos.x = target.position.x;
			myt.position = pos;
			StartCoroutine(tt.fish1());
			animation.CrossFade ("fish1");
			StartCoroutine (blow ());
			// missile.fire runs 3 seconds after the crossfade, while blow plays the sound at 1
			// second in parallel.
			yield return new WaitForSeconds (3);
			missile.fire();
	}
	}

	public IEnumerator fish2 ()
	{
	if (!f2.animation.IsPlaying ("searock1") && !f2.animation.IsPlaying ("searock2") && !animation.IsPlaying ("fish1")) {
			StartCoroutine(tt.fish2());
			// Range(1,4) yields 1–3, which picks a yaw of 180, 300 or 100 degrees for f2.
			randy2 = Random.Range (1, 4);
			if (randy2 == 1) {
					Vector3 rot = f2.transform.eulerAngles;
					rot.y = 180;
					f2.transform.eulerAngles = rot;
			}
			if (randy2 == 2) {
					Vector3 rot = f2.transform.eulerAngles;
					rot.y = 300;
					f2.transform.eulerAngles = rot;
			}
			if (randy2 == 3) {
					Vector3 rot = f2.transform.eulerAngles;
					rot.y = 100;
					f2.transform.eulerAngles = rot;
			}
			f2.animation.Play ("searock1");		
			yield return new WaitForSeconds (1);
			audio.Play();
			roar.audio.Play();
			yield return new WaitForSeconds (delay1);
			audio.Play();
			yield return new WaitForSeconds (delay2);
			audio.Play();
			yield return new WaitForSeconds (delay3);
			audio.Play();

	}
	
	}

	public IEnumerator fish3 ()
	{

	if (!f2.animation.IsPlaying ("searock1") && !f2.animation.IsPlaying ("searock2") && !animation.IsPlaying ("fish1")) {
			StartCoroutine(tt.fish3());
			randy2 = Random.Range (1, 4);
			if (randy2 == 1) {
					Vector3 rot = f2.transform.eulerAngles;
					rot.y = 180;
					f2.transform.eulerAngles = rot;
			}
			if (randy2 == 2) {
					Vector3 rot = f2.transform.eulerAngles;
					rot.y = 300;
					f2.transform.eulerAngles = rot;
			}
			if (randy2 == 3) {
					Vector3 rot = f2.transform.eulerAngles;
					rot.y = 100;
					f2.transform.eulerAngles = rot;
			}
		print ("gofish3");
			f2.animation.Play ("searock2");		
		yield return new WaitForSeconds (1);
		audio.Play();
		roar.audio.Play();
	
	
		}

	}
	
	public IEnumerator blow ()
	{
	
		yield return new WaitForSeconds (1);
		audio.Play();
		

		}

	public void Main() {
		InvokeRepeating("check",8f,5f);
	}
}
