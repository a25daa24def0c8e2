/*
 * Turns a plane into a crashing wreck in two stages. godie destroys the three shooters, makes the
 * rigidbody non-kinematic and sets die, after which Update pushes it downward. When the falling
 * plane then hits a world or floor trigger, OnTriggerEnter hides it, drops vm to local y 0 and
 * plays its sound, starts the ten dieparts break-up coroutines, fires bigx if set and nearly
 * freezes the root path animations.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dieplane : MonoBehaviour {

public	bool die;
public	GameObject shooter1;
public	GameObject shooter2;
public	GameObject shooter3;
public	GameObject root;
public	GameObject parenty;
public	GameObject explo;
public	bool once;
public	bool once2;
public	GameObject vm;
public	dieparts otherscript1;
public	dieparts otherscript2;
public	dieparts otherscript3;
public	dieparts otherscript4;
public	dieparts otherscript5;
public	dieparts otherscript6;
public	dieparts otherscript7;
public	dieparts otherscript8;
public	dieparts otherscript9;
public	dieparts otherscript10;
public	ParticleSystem bigx;

public	dieplane()
{
die = false;
once2 = false;
}

public virtual void  godie (){
	if (!once) {
		once = true;
		this.rigidbody.isKinematic = false;
		Object.Destroy (shooter1);
		Object.Destroy (shooter2);
		Object.Destroy (shooter3);
		die = true;
	}

}

public virtual void  Update (){
	if (die) {
		this.rigidbody.AddForce (0, -100, 0);
	}

}

public virtual  System.Collections.IEnumerator  OnTriggerEnter ( Collider   other ){
	if ((other.gameObject.tag == "world") || (other.gameObject.tag == "floor"))
		if ((die)&&(!once2)) {
			once2 = true;
			this.renderer.enabled = false;
			print ("die plane " + gameObject.transform.rotation);
			
			var pinkie1 = 0;
			var gyro1 = vm.transform.localPosition;
			gyro1.y = pinkie1;
			vm.transform.localPosition = gyro1;
			
			vm.audio.Play();
			StartCoroutine(otherscript1.godie());
			StartCoroutine(otherscript2.godie());
			StartCoroutine(otherscript3.godie());
			StartCoroutine(otherscript4.godie());
			StartCoroutine(otherscript5.godie());
			StartCoroutine(otherscript6.godie());
			StartCoroutine(otherscript7.godie());
			StartCoroutine(otherscript8.godie());
			StartCoroutine(otherscript9.godie());
			StartCoroutine(otherscript10.godie());
			yield return null;
			
			if (bigx != null) {
				bigx.transform.localPosition = transform.localPosition;
				bigx.Play();
			}

			// A speed of 0.0001 rather than 0 leaves the clips playing but effectively halts
			// movement along the paths.
			root.animation["path1"].speed = 0.0001f;
			root.animation["path2"].speed = 0.0001f;
			root.animation["path3"].speed = 0.0001f;
		}
	
}
}
