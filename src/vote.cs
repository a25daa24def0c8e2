/*
 * When the player enters the trigger, plays this object's sound and opens a fixed web page.
 */
using UnityEngine;

[System.Serializable]
public class vote : MonoBehaviour {

public void OnTriggerEnter (Collider other) {
if(other.gameObject.tag == "Player")
loady();
}

public void loady(){
audio.Play();
Application.OpenURL("http://store.steampowered.com/app/346670/");
}


}
