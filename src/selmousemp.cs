/*
 * When the Player enters, calls mouse() on the linked mpmenu2 on the first entry only; the
 * joystick flag and cursor stay unchanged.
 */
using UnityEngine;

[System.Serializable]
public class selmousemp : MonoBehaviour {
public bool once;
	
public mpmenu2 other;

public void  OnTriggerEnter ( Collider other) {
if (other.gameObject.tag == "Player")
{
print("mouse");

	loady();
}
}

public void  loady (){
if (!once)
{
	once = true;
		this.other.mouse();
}

}
public void  Main(){
}
}
