/*
 * Once Main schedules looper (every 0.2 s after 2 s), a set die flag pushes the rigidbody downward
 * and shrinks t on each tick; sink turns off the collider.
 */
using UnityEngine;

public class fishdieparts : MonoBehaviour
{
	public bool able;
	public int t;
	public int r;
	public bool die;
	
	public fishdieparts () {
		t = -2222;
	}

	public void Awake () {
		t = Random.Range(-3222,-6444);
			r = Random.Range(-5000,5000);
	}

	public void looper() {
		if (die) {
		rigidbody.AddForce(0,-66,0);
				// The multiply truncates: -4000 becomes -3520.
				t = (int)(t*0.88f);
}
	}

	public void OnTriggerEnter (Collider other) {
	}

	public void sink () {
			if (gameObject.collider != null) 
				gameObject.collider.enabled = false;

		
	}

	public void Main() {
		InvokeRepeating("looper",2f,0.2f);
	}
}
