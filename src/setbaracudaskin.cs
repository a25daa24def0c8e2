/*
 * On load, applies the skinny texture at the saved baraskin index, or at index 2 if none is saved,
 * and stores that index in mpmaster; skinny needs at least three entries.
 */
using UnityEngine;

[System.Serializable]
public class setbaracudaskin : MonoBehaviour {

public Texture2D[] skinny;

public void  Awake () {
if (PlayerPrefs.HasKey("baraskin")) 
{
mpmaster.baraskin = PlayerPrefs.GetInt("baraskin");
renderer.material.SetTexture ("_MainTex", skinny   [  mpmaster.baraskin]);
}
else
{
mpmaster.baraskin = 2;
renderer.material.SetTexture ("_MainTex", skinny   [  mpmaster.baraskin]);
}
}
}
