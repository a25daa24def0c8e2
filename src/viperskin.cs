/*
 * Loads the saved skin index on wake, and each frame applies that entry of skinny as the main
 * texture.
 */
using UnityEngine;

[System.Serializable]
public class viperskin : MonoBehaviour {

	// retrieve number from current profile
	
	public void Awake(){
	
mpmaster.viperskin = PlayerPrefs.GetInt("viperskin");

}

public void Update () {
renderer.material.SetTexture("_MainTex",skinny[mpmaster.viperskin]);


}

public Texture2D[] skinny;

	
}
