/*
 * Works like a missile-triggered door that opens for six seconds, but starts with able set so
 * missiles are ignored at first: Start closes the door with doors2 after ten seconds and accepts
 * hits three seconds after that.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class firstdoor : MonoBehaviour {

public	bool able;
public	GameObject parent;
public	ParticleSystem p;

public	firstdoor()
{
}

public virtual void  Awake (){
	able = true;
}

public virtual  System.Collections.IEnumerator  Start (){
	yield return new WaitForSeconds(10);
	parent.animation.CrossFade("doors2");
	yield return new WaitForSeconds(3);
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
