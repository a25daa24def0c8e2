/*
 * When the Player enters, hides the cursor, sets spmaster.joystick and calls keyboard() on the
 * linked script, only on the first entry. Awake also hides the cursor if joystick is already set.
 */
using UnityEngine;

[System.Serializable]
public class selcontroller : MonoBehaviour {
public bool once;
	
public kbmousesingleplayer2 other;

public void  Awake (){
if (spmaster.joystick) Screen.showCursor = false;
}

public void  OnTriggerEnter ( Collider other) {
if (other.gameObject.tag == "Player")
{
   Screen.showCursor = false;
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
