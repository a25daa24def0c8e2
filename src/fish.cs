/*
 * Each check, repeated every seven seconds after five once Main runs, moves myt to 1000 units past
 * target's local z and to target's world x, then replays the fish animation set up at speedy.
 */
using UnityEngine;

[System.Serializable]
public class fish : MonoBehaviour {

public	Transform target;
public	Transform myt;
public	float speedy;

public	fish()
{
}

public virtual void  Awake (){
	animation["fish1"].speed = speedy;
}

public virtual void  check (){
	var pinkie1 = target.localPosition.z + 1000;
	var gyro1 = myt.transform.position;
	gyro1.z = pinkie1;
	myt.transform.position = gyro1;
	var pinkie2 = target.position.x;
	var gyro2 = myt.transform.position;
	gyro2.x = pinkie2;
	myt.transform.position = gyro2;
	
	animation.Play();
}

public virtual void  Main (){
	InvokeRepeating("check",5,7);
}
}
