/*
 * Counts collected gems against howmanygems and grows a progress bar for each one. Once the gem
 * and boss-kill goals are met, it ends the level with a fade followed by a scene load.
 */
using UnityEngine;

public class gems : MonoBehaviour
{
	public GameObject ss;

	public Transform gemscale;
	public float howmanygems;
	public float howmanybosskills;

	public float gemscaleinter;
	public GameObject fade;
	public GameObject gui;
	public bool once;
	public int i;
	
	
	public gems () {

	}
	
	public void Awake (){
				spmaster.gemcount=0;
	}

	public void Start () {
		// Growth per gem: with 10 gems, each adds 0.049, for 0.49 in total.
		gemscaleinter = 0.49f / howmanygems;
		
	}

	public void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "gem") {

		// Gems past the goal are neither counted nor destroyed.
		if (spmaster.gemcount < howmanygems) {
						
						spmaster.gemcount ++;
						Vector3 scale = gemscale.localScale;
						scale.x += gemscaleinter;
						gemscale.localScale = scale;
						ss.audio.Play();
						Destroy (other.gameObject);
						
						if (!spmaster.levelend  && spmaster.gemcount >= howmanygems && spmaster.bosskills >= howmanybosskills &&!once) {
				nextlevel ();
				
		}
		
					// On levels 12 and 15 the level can also finish after levelend is already set,
					// once all gems are in.
					if (spmaster.level == 12 || spmaster.level == 15) {
						
						  if (spmaster.levelend && spmaster.gemcount >= howmanygems && !once) {
						  		nextlevel ();
		}
		
		}
		}
		}

	}

	public void loady () {
				print ("load score scene");
				if (spmaster.level != 14)
						Application.LoadLevel ("score");
				if (spmaster.level == 14)
						Application.LoadLevel ("krakendefeated");

	}
	
	public void nextleveldelay () {
		Invoke ("nextlevel", 3);
		}


	public void nextlevel () {
				print ("next level");
				once = true;
				// Heavy drag stops the root body during the fade.
				transform.root.rigidbody.drag = 500;

				
				spmaster.levelend = true;
				fade.renderer.enabled = true;
				fade.animation.Play();
		
		Invoke("loady", 3);
				}

	public void Main() {
	}
}
