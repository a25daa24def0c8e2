/*
 * Counts missile hits on a boss robot and runs its death once the count passes robohitlimit. Each
 * hit lights lt for two frames and raises robohit. Past 60 percent of the limit the particle
 * system starts. die() swaps the HUD frame, counts the kill in spmaster, destroys the top, spawns
 * effects and may end the level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robokill : MonoBehaviour {

public GameObject death;
public GameObject robotop;

public int robohit;
public float robohitlimit;
public bool once;

public GameObject lt;


public GameObject fire;
public GameObject message;

public GameObject robobottom;

public GameObject hud;

public ParticleSystem part;

public bool ispart;

public int gemlimit;
public gems other;

public int ttlbosses;



public void  Awake (){
spmaster.bosskills = 0;

}

public IEnumerator OnTriggerEnter (Collider other){

	if ( other . gameObject . tag == "missile" )
	  {
	    	lt.light.enabled = true;
	   
	   robohit ++;
	   // With robohitlimit 10, the particles start on hit 7, since 7 > 6; ispart keeps later hits
	   // from replaying them.
	   if (robohit > robohitlimit*0.6f && !ispart)
	    	{
	    	part.Play();
	    	ispart = true;
		       }
		       
		       if (robohit < robohitlimit)
		       		hud.renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.33f, 0));
		       
		       
		       // The test is strictly greater: with a limit of 10, hits 1 to 9 set the 0.33
		       // offset, hit 10 changes nothing and hit 11 starts die().
		       if (robohit > robohitlimit)
		       		if (!once)
		       			{
		       			hud.renderer.material.SetTextureOffset ("_MainTex", new Vector2(0.66f, 0));
		       			once = true;
		       			StartCoroutine(die());
		       			}



		yield return null;



		yield return null;
		lt.light.enabled = false;

	  }

}

		       	public IEnumerator mess() {
	yield return new WaitForSeconds(0.75f);
      		       	  			message.animation.Play("message2");
	}
	public IEnumerator die(){
	StartCoroutine(mess());
	spmaster.bosskills++;
	robotop.animation .CrossFade("roboidle");
	
	yield return new WaitForSeconds(1);
	
	
	Instantiate (fire, transform.position, transform.rotation);
	yield return null;
	yield return null;
	
	Destroy(robotop);
        spmaster.robotdie = true;
	Instantiate (death, transform.position, transform.rotation);
		robobottom.animation.Stop();

if ( spmaster.gemcount >= gemlimit && spmaster.bosskills >= ttlbosses
 &&!spmaster.levelend  )
	       		{
	       		 print (" level complete - do nextlevel");
	       		 spmaster.levelend = true;
	       		 
	       		   // Here other is the gems field, not OnTriggerEnter's collider parameter.
	       		   other.nextleveldelay();
	       		   }
		
		}

}
