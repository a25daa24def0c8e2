/*
 * When the Player enters, calls keyboard() on the linked mpmenu2 on the first entry only; the
 * joystick flag and cursor stay unchanged.
 */
using UnityEngine;

[System.Serializable]
public class selkeybmp : MonoBehaviour {
public bool once;
	
public mpmenu2 other;

public void  OnTriggerEnter ( Collider other) {
if (other.gameObject.tag == "Player")
{

print("keyb");

	loady();
}
}

public void  loady (){
if (!once)
{
	once = true;
		this.other.keyboard();
}

}
public void  Main(){
}
}
