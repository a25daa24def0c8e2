/*
 * Raises the object 100 units in world y when it awakes, keeping x and z.
 */
using UnityEngine;

[System.Serializable]
public class dragondieposy : MonoBehaviour {

public	dragondieposy()
{
}

public virtual void  Awake (){
	var pinkie1 = transform.position.y + 100;
	var gyro1 = transform.position;
	gyro1.y = pinkie1;
	transform.position = gyro1;
}

public virtual void  Main (){
}
}
