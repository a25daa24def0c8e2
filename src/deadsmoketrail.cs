/*
 * Stops the particle emitter after 15 seconds, then destroys the object 10 seconds later, 25
 * seconds after start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class deadsmoketrail : MonoBehaviour {
	public IEnumerator Start () {
	yield return new WaitForSeconds(15);
	particleEmitter.emit = false;
	yield return new WaitForSeconds(10);
	Destroy(gameObject);
		
	}
}
