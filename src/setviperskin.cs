/*
 * On load, applies the skinny texture at the saved viperskin index, or at index 3 if none is
 * saved, and stores that index in mpmaster; skinny needs at least four entries.
 */
using UnityEngine;

[System.Serializable]
public class setviperskin : MonoBehaviour {

public Texture2D[] skinny;

public void  Awake () {
if (PlayerPrefs.HasKey("viperskin")) 
{
mpmaster.viperskin = PlayerPrefs.GetInt("viperskin");
renderer.material.SetTexture ("_MainTex", skinny   [  mpmaster.viperskin]);
}
else
{
mpmaster.viperskin = 3;
renderer.material.SetTexture ("_MainTex", skinny   [  mpmaster.viperskin]);
}
}
}
