/*
 * Plays the named animation at speedy and, once Main starts the repeat, multiplies that speed by
 * incr every inter seconds, e.g. 1 × 1.1 gives 1.1, then 1.21.
 */
using UnityEngine;

[System.Serializable]
public class doorspeed : MonoBehaviour {

public	string animationname;
public	float speedy;
public	float inter;
public	float incr;

public	doorspeed()
{
}

public virtual void  Awake (){
	animation[animationname].speed = speedy;
}

public virtual void  faster (){
	speedy *= incr;
	animation[animationname].speed = speedy;
}

public virtual void  Main (){
	InvokeRepeating("faster",inter,inter);
}
}
