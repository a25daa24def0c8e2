/*
 * Counts missile hits on an enemy plane, showing half a second of sparks each time. Once hits
 * exceed hitlimit and the plane is visible, die counts a kill, spawns two explosions, hides plane
 * and prop, starts reset.goreset and shows them again after eight seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class enemyplanedie : MonoBehaviour {

public	float hitlimit;
public	float h;
public	GameObject prop;
public	GameObject plane;
public	GameObject xplo;
public	GameObject xplo2;
public	resetplane reset;
public	bool able = false;
public	ParticleSystem part;
public	enemyplanedie()
{
h = 0f;
}

public virtual  System.Collections.IEnumerator  sparks (){
	part.Play();
	yield return new WaitForSeconds(0.5f);
	part.Stop();
}

public virtual void  OnTriggerEnter ( Collider   other ){
	if ((other.gameObject.tag == "missile")&&(!able)) {
		h += 1;
		StartCoroutine(sparks());
		// With hitlimit 3 the fourth hit kills; able makes missiles ignored during the
		// eight-second respawn.
		if (h>hitlimit) {
			h=0;
			if (plane.renderer.enabled) StartCoroutine(die());

		}
	}

}

public virtual  System.Collections.IEnumerator  die (){
	spmaster.enemykill++;
	print ("enemy plane die");
	able = true;
	Instantiate( xplo, transform.position, transform.rotation);
	Instantiate( xplo2, plane.transform.position, transform.rotation);
	plane.renderer.enabled = false;
	prop.renderer.enabled = false;
	StartCoroutine(reset.goreset());
	yield return new WaitForSeconds(8);
	plane.renderer.enabled = true;
	prop.renderer.enabled = true;
	able = false;
}
}
