using UnityEngine;

[System.Serializable]
public class scrolltexture : MonoBehaviour {

public float scrollSpeed = 0.5f;

public float offset;

/// <summary>
/// Called every 0.05 s; the main texture scrolls down by scrollSpeed per second while the bump map
/// scrolls sideways by the same offset.
/// </summary>
public
void  tex (){
offset += scrollSpeed * 0.05f;
renderer.material.mainTextureOffset = new Vector2 (0, -offset);
renderer.material.SetTextureOffset ("_BumpMap", new Vector2(offset, 0));
}
public void  Main (){
InvokeRepeating("tex", 0.05f, 0.05f);
}
}
