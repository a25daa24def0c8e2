/*
 * Plays the enemyahead warning on message while an enemy plane is inside this trigger after the
 * game has started; the IsPlaying check stops each enter or stay event from restarting the clip.
 */
using UnityEngine;

[System.Serializable]
public class enemyahead : MonoBehaviour {

public	object able;
public	GameObject message;
public	enemyahead()
{
}

public virtual void  OnTriggerEnter ( Collider   other ){
	if ((mpmaster.gamestart)&&(other.gameObject.tag == "enemyplane")) {
		print ("warning");
		if ( !(message.animation.IsPlaying("enemyahead")) )	message.animation.Play("enemyahead");
	}
}

public virtual void  OnTriggerStay ( Collider   other ){
	if ((mpmaster.gamestart)&&(other.gameObject.tag == "enemyplane")) {
		print ("warning");
		if ( !(message.animation.IsPlaying("enemyahead")) )	message.animation.Play("enemyahead");
	}
}
}
