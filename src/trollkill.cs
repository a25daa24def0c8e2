/*
 * Counts missile hits on a boss and flashes a light for two frames on each hit. Past robohitlimit
 * it kills the boss once and raises the shared boss count. With two bosses down it shows a
 * message, and it also moves on if at least ten gems are held.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class trollkill : MonoBehaviour {

	public GameObject death;
	public GameObject troll;

	public int robohit = 0;
	public float robohitlimit = 0;
	public bool once;
	public GameObject lt;
	public sptroll otherscript;
	public GameObject message;

public ParticleSystem part;
public GameObject hud;
public gems next;



	public void Start(){
spmaster.bosskills = 0;
}
	public IEnumerator OnTriggerEnter(Collider other){
	
	if(other.gameObject.tag == "missile"){
	
	if(!once){
	hud.renderer.material.SetTextureOffset("_MainTex",new Vector2(0.33f, 0));
	lt.light.enabled = true;
	robohit = robohit + 1;
	part.Play();
	// With the default limit of zero, the first hit already kills, since one is greater than zero.
	if(robohit>robohitlimit){
	if(!once){
	once = true;
	hud.renderer.material.SetTextureOffset("_MainTex",new Vector2(0.66f, 0));
	StartCoroutine(die());
	}
	}
	yield return null;
	yield return null;
	lt.light.enabled = false;
	}
	}
	}
	
	public IEnumerator die(){
	
			spmaster.bosskills += 1;
	
	troll.animation.CrossFade("idle");
	yield return new WaitForSeconds(0.5f);
	spmaster.robotdie = true;
	otherscript.death();
	
	Instantiate(death, troll.transform.position, troll.transform.rotation);
	if(spmaster.bosskills >= 2 && spmaster.gemcount <10){
	message.animation.Play();
	}
	
	if(spmaster.bosskills >= 2 && spmaster.gemcount >=10){
	message.animation.Play();
	
	next.nextleveldelay();
	
	}
		
	Destroy(troll);
	}
}
