/*
 * Destroys a player entering the trigger, swaps the material, plays a sound and one second later
 * loads the scene named below.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trolllevel : MonoBehaviour {

public bool able;
public bool once;
public string level;

public float xx = 0.475f;

public float os;

public Material mat;


public void Awake () {

	
	
	}

	public void Start () {
	able = true;

}


	public IEnumerator loady() {
	renderer.material = mat;
	audio.Play();
	yield return new WaitForSeconds(1);
	
		
	Application.LoadLevel(level);

	}




	public void OnTriggerEnter (Collider other) {
if(other.gameObject.tag == "Player"){

// Any level set beforehand is replaced.
level = "skybattleslevel6";
Destroy(other.gameObject);
StartCoroutine(loady());
}
	}
}
