/*
 * Downloads the text at url on start and shows it in this object's GUI text once the request
 * completes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wwwversion : MonoBehaviour {
public string url = "http://www.gamesite.example/sometext.txt";
public string myText;



public IEnumerator Start () {
WWW guiwww = new WWW(url);
yield return guiwww;
myText = guiwww.text;
guiText.text = myText;
}
}
