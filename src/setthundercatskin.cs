/*
 * On load, applies the skinny texture at the saved thundercatskin index, or at index 0 if none is
 * saved, and stores that index in mpmaster; skinny needs at least one entry.
 */
using UnityEngine;

[System.Serializable]
public class setthundercatskin : MonoBehaviour {

public Texture2D[] skinny;

public void  Awake () {
if (PlayerPrefs.HasKey("thundercatskin")) 
{
mpmaster.thundercatskin = PlayerPrefs.GetInt("thundercatskin");
renderer.material.SetTexture ("_MainTex", skinny   [  mpmaster.thundercatskin]);
}
else
{
mpmaster.thundercatskin = 0;
renderer.material.SetTexture ("_MainTex", skinny   [  mpmaster.thundercatskin]);
}
}
}
