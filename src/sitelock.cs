/*
 * Loads the scene named hacked unless the URL of the page the game runs in contains one allowed
 * host string.
 */
using UnityEngine;

[System.Serializable]
public class sitelock : MonoBehaviour {

public bool isPirated;
public string urladdress;

public void Start () {
isPirated =true;
urladdress = Application.absoluteURL;


	if (urladdress.Contains("chat.kongregate.com")) {
	
		isPirated = false;
		
	}

	if (isPirated) {
	
		Application.LoadLevel("hacked");	
	}


	
	}

}
