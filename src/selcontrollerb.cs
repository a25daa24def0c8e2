/*
 * When the Player enters, sets spmaster.joystick, and on the first entry only calls keyboard() on
 * the linked mpmenu2.
 */
using UnityEngine;

[System.Serializable]
public class selcontrollerb : MonoBehaviour {
public bool once;
	
public mpmenu2 other;

public void  OnTriggerEnter ( Collider other) {
if (other.gameObject.tag == "Player")

{
spmaster.joystick = true;
print("controller");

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
