/*
 * Acts as a level exit: when the player enters, it destroys the player and sets level to a fixed
 * scene, and loady swaps the material, plays the sound and loads that scene one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dragonlevel : MonoBehaviour {

public	bool able;
public	bool once;
public	string level;
public	float xx;
public	float os;
public	Material mat;

public	dragonlevel()
{
xx = 0.475f;
}

public virtual void  Awake (){
}

public virtual void  Start (){
	able = true;
}

public virtual  System.Collections.IEnumerator  loady (){
	this.renderer.material = mat;
	this.audio.Play();
	yield return new WaitForSeconds(1);
	Application.LoadLevel(level);
	
}
public virtual void  OnTriggerEnter ( Collider   other ){
	if (other.gameObject.tag == "Player") {
		level = "skybattleslevel8";
		Destroy( other.gameObject );
		StartCoroutine(	loady() );
	}
}
}
