using UnityEngine;

[System.Serializable]
public class maps : MonoBehaviour {

public GUIStyle customButton;

/// <summary>
/// Draws two buttons near the top of the screen. Clicking one stores its map name in the shared map
/// setting.
/// </summary>
public void OnGUI () {
if(GUI.Button (new Rect (Screen.width * 0.25f,Screen.height * 0.1f - 100,200,50), "Map 1", customButton)){
mpmaster.map = "map001";

}

if(GUI.Button (new Rect (Screen.width *0.75f,Screen.height * 0.1f - 100,200,50), "Map 2", customButton)){
mpmaster.map = "map002";

}
}
}
