/*
 * Destroys this object ten seconds after it starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class turretexplosion : MonoBehaviour {

public IEnumerator Start () {
yield return new WaitForSeconds(10);
Destroy(gameObject);
	
	}
}
