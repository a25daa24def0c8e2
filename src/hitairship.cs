/*
 * Counts missile trigger entries and exits on one airship part. At hitlimit it marks the part hit
 * and adds to the shared airship hit total. When that total reaches eight, it destroys the parent
 * airship and may end the level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class hitairship : MonoBehaviour {

public float a;
public float hitlimit;
public bool once;

public ParticleSystem part;

public void Awake () {
spmaster.airshiphits = 0;
}

public void Start () {

}

public string taggy;
public GameObject message;
public GameObject parenty;

public GameObject explo;
public GameObject hud;

public GameObject xplo;

public void OnTriggerEnter (Collider other) {
taggy = other.gameObject.tag; 

if(taggy == "missile"){
	// Entry and exit each add one, so a missile passing through counts twice.
	a += 1; 
	
	if(!once)
hud.renderer.material.SetTextureOffset("_MainTex",new Vector2(0.33f, 0));
	
	// check may be started many times; the once flag limits its hit work to the first time the
	// limit is reached.
	StartCoroutine(check());}
}

public void OnTriggerExit (Collider other) {
taggy = other.gameObject.tag; 

if(taggy == "missile"){
	a += 1; 
	
	StartCoroutine(check());}
}

public IEnumerator check () {

if(a < hitlimit){
} else {
if(!once){
hud.renderer.material.SetTextureOffset("_MainTex",new Vector2(0.66f, 0));
spmaster.airshiphits += 1;
gameObject.renderer.enabled = true;
once = true;

part.Play();
Instantiate(xplo, transform.position, transform.rotation);
yield return null;
yield return null;
yield return null;

	gameObject.renderer.enabled = true;
	// Only the first part to find the airship at eight kills it.
	if(spmaster.airshiphits >=8 && parenty != spmaster.killedboss){
		spmaster.killedboss = parenty;
		spmaster.bosskills += 1;

	message.animation.Play("message2");

	print("airship destroyed");
	

	Instantiate(explo, parenty.transform.position, parenty.transform.rotation);

		// The level ends only once, when enough gems are collected and no level end is under way.
		if(spmaster.gemcount >= gemlimit && !spmaster.levelend){
		spmaster.levelend = true;
  			other.nextleveldelay();
   		}

	
	Destroy(parenty);
	}
}
}
}
public float gemlimit;
public float ttlbosses;
public gems other;
}
