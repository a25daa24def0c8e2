/*
 * When the Player enters, clears spmaster.joystick, shows the cursor and, on the first entry only,
 * calls keyboard() on the linked script.
 */
using UnityEngine;

[System.Serializable]
public class selkeyb : MonoBehaviour {
public bool once;
	
public kbmousesingleplayer2 other;

public void  OnTriggerEnter ( Collider other) {
if (other.gameObject.tag == "Player")
{
spmaster.joystick = false;
Screen.showCursor = true;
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
