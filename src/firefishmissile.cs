/*
 * fire spawns the missile prefab 50 units ahead along world z, with this object's rotation.
 */
using UnityEngine;

[System.Serializable]
public class firefishmissile : MonoBehaviour {

public	GameObject missile;

public	firefishmissile()
{
}

public virtual void  fire (){
	Instantiate(missile, transform.position+ new Vector3(0,0,50), transform.rotation);
}

public virtual void  Main (){
}
}
