/*
 * A debris piece for a dying dragon. godie makes it physical and gives three backward relative
 * kicks of strength t, three frames apart, then sets die; looper, scheduled by Main every 0.2 s,
 * then adds downward force. Start calls sink after one second, which sets drag 2.75 and disables
 * col's collider, and destroys the object after fifteen seconds.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class dragondieparts : MonoBehaviour {

public	bool able;
public	int t;
public	int r;
public	bool die;
public	GameObject col;
public	dragondieparts()
{
t = -2222;
}

public virtual void  Start (){
	Invoke("sink",1);
	Invoke("destro",15);
}

public virtual  System.Collections.IEnumerator  godie (){
	this.rigidbody.isKinematic = false;
	this.rigidbody.AddRelativeForce (0, 0, t);
	yield return null;
	yield return null;
	yield return null;
	this.rigidbody.AddRelativeForce (0, 0, t);
	yield return null;
	yield return null;
	yield return null;
	this.rigidbody.AddRelativeForce (0, 0, t);
	yield return null;
	yield return null;
	yield return null;
	die = true;
}

public virtual void  Awake (){
	t = UnityEngine.Random.Range( -3222, -6444);
	r = UnityEngine.Random.Range( -5000, 5000);
}

public virtual void  looper (){
	if (die) {
		this.rigidbody.AddForce (0, -400, 0);
		// Shrinks t by 12% per call, e.g. -4000 becomes -3520.
		t = (int)(t*0.88f);
	}
}

public virtual void  OnTriggerEnter ( Collider   other ){
	if	((other.gameObject.tag == "floor")&&(!able)&&(die)) {
		print ("sink");
		this.rigidbody.drag = 10;
		able = true;
		Invoke("sink",3);
	}
}

public virtual void  sink (){
	this.rigidbody.drag = 2.75f;
	if (col.gameObject.collider != null) col.gameObject.collider.enabled = false;

}

public virtual void  destro (){
	Destroy(gameObject);
}

public virtual void  Main (){
	InvokeRepeating("looper",2,0.2f);
}
}
