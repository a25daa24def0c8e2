/*
 * When a Player-tagged collider enters, it destroys that object. loady() then swaps the material
 * to mat, plays the attached audio and loads the named scene one second later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robotlevel : MonoBehaviour {

public bool able;
public bool once;

public string level;
public float xx = 0.475f;
public float os;

public Material mat;

public void  Start (){

able = true;

}

public IEnumerator loady () {

	renderer.material = mat;
	audio.Play();
	yield return new WaitForSeconds(1);
	Application.LoadLevel (level);
}

public void  OnTriggerEnter ( Collider other ){

if (other.gameObject.tag == "Player")
{

	level = "skybattleslevel2";
	Destroy (other.gameObject);
	
	StartCoroutine(loady());
	
}


}

public void  Main (){
}
}
