/*
 * Opens a door animation on parent when a missile enters the trigger, with sound and a one-second
 * particle burst, and reset closes it again six seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class doors : MonoBehaviour {

public	bool able;
public	GameObject parent;
public	ParticleSystem p;

public	doors()
{
able = false;
}

public virtual  System.Collections.IEnumerator  OnTriggerEnter ( Collider   other ){
	if ((other.gameObject.tag == "missile")&&(!able)) {
		this.audio.Play();
		parent.animation.CrossFade("doors1");
		able = true;
		StartCoroutine(reset());
		p.Play();
		yield return new WaitForSeconds(1);
		p.Stop();
		
	}
}

public virtual  System.Collections.IEnumerator  reset (){
	yield return new WaitForSeconds(6);
	this.audio.Play();
	parent.animation.CrossFade("doors2");
	able = false;
}
}
