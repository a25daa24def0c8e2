/*
 * A homing missile: after a short random delay it thrusts toward the object tagged target,
 * switches to falling at 6 s, and is removed at 15 s or when it strikes an obstacle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fishmissile : MonoBehaviour
{
	public float t;
	public float offset;
	public GameObject xplo;
	public GameObject splash;
	public GameObject targety;
	public bool able;
	public bool ablecollider;
	public bool downy;


	public fishmissile () {
		t = 55;

	}
	
	public IEnumerator Start() {
		rigidbody.mass = 0.1f;

			if (spmaster.level == 14)
					rigidbody.drag = 2;
			
	targety =	GameObject.FindWithTag ("target");

		

		// Both Invoke timers count from after this random 0–0.5 s wait.
		yield return new WaitForSeconds(Random.Range(0, 0.5f));

		able = true;
		Invoke("down",6f);
		Invoke("destro",15f);
		// Hits count only 1.5 s later, so contacts at the spawn point are ignored.
		yield return new WaitForSeconds(1.5f);
			ablecollider = true;
		
		}
		
	public void FixedUpdate () {

		if (able) {
				
				if (!downy) {
					rigidbody.AddRelativeForce(offset,0,50);
						transform.LookAt(targety.transform);
						} else {
						rigidbody.AddForce(0,-55,0);
				}

		
		}
	}

	public void down () {
		downy = true;
		}

	public void destro () {
		Destroy (gameObject);
		}

	public void OnTriggerEnter (Collider other) {
			if (ablecollider) {
					if (other.gameObject.tag == "mine" || other.gameObject.tag == "enemybot" || other.gameObject.tag == "world" || other.gameObject.tag == "Player") {
							Instantiate (xplo, transform.position, transform.rotation);
							destro ();
					}


					if (other.gameObject.tag == "floor") {
				
				
							// A floor hit only hides the missile and spawns a splash; the object
							// stays until the 15 s destro timer.
							renderer.enabled = false;
							Instantiate (splash, transform.position, transform.rotation);
				
					}

					
			}
	}

	public void Main() {
	}
}
