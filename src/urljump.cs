/*
 * Waits one second after starting, then opens a fixed web page in the browser.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class urljump : MonoBehaviour {

public IEnumerator Start () {
yield return new WaitForSeconds(1);
Application.OpenURL("http://steamcommunity.com/sharedfiles/filedetails/?id=244198767");
	
	}
}
