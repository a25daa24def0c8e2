/*
 * Plays the doors' opening animation when a missile enters, or when check finds the target within
 * max, and later closes them. pass marks a proximity opening, which blocks the missile path.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tubedoors : MonoBehaviour {

 public bool able;

	
public IEnumerator OnTriggerEnter (Collider other) {
if(other.gameObject.tag == "missile"){
// A missile opening closes after six seconds, a proximity opening after twelve.
if(!able && !pass){
audio.Play();
parent.animation.CrossFade("doors1");
able = true;
StartCoroutine(reset());
p.Play();
yield return new WaitForSeconds(1);
p.Stop();
}
}
}

public IEnumerator reset(){
if(!pass){
yield return new WaitForSeconds(6);
audio.Play();
parent.animation.CrossFade("doors2");
able = false;
}
}
public GameObject parent;
public ParticleSystem p;
public Transform target;
public float dist;
public float max;
public bool pass;
public void check () {
dist = Vector3.Distance(target.position, transform.position);

if(dist >= max){
} else {
if(!pass){
pass = true;
StartCoroutine(opendoor());
}
}

}

public IEnumerator opendoor(){
audio.Play();
parent.animation.CrossFade("doors1");
yield return new WaitForSeconds(12);
pass = false;
audio.Play();
parent.animation.CrossFade("doors2");
}

public void Main () {
InvokeRepeating("check",1,1);
}
}
