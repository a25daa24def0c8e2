/*
 * Scrolls the main texture along positive y at scrollSpeed units per second, stepping it every
 * 0.05 s.
 */
using UnityEngine;

[System.Serializable]
public class scrolltexture02 : MonoBehaviour {

public float scrollSpeed = 0.5f;

public float offset;

public
void  tex (){
offset += scrollSpeed * 0.05f;
renderer.material.mainTextureOffset = new Vector2 (0, offset);
}

public void  Main (){
InvokeRepeating("tex", 0.05f, 0.05f);
}
}
