/*
 * When the Player enters, clears spmaster.joystick, shows the cursor and, on the first entry only,
 * calls mouse() on the linked script.
 */
using UnityEngine;

[System.Serializable]
public class selmouse : MonoBehaviour {

public bool once;
	
public kbmousesingleplayer2 other;

public void  OnTriggerEnter ( Collider other) {
if (other.gameObject.tag == "Player")
{

spmaster.joystick = false;
Screen.showCursor = true;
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
