/*
 * Turns the object toward a sequence of waypoint objects and moves on to the next one every seven
 * seconds once Main starts the schedule.
 */
using UnityEngine;

[System.Serializable]
public class b52nav : MonoBehaviour {
	public UnityEngine.GameObject[] targetroto;
	public float speed;
	public bool able;
	public bool track;
	public int t;
	public b52nav() {
		targetroto = null;
		able = true;
		track = true;
		t = 0;
	}
	public virtual void Update() {
		if (track) {
			// Slerp by speed times frame time eases the rotation toward the current waypoint
			// instead of snapping to it.
			UnityEngine.Quaternion lookat = UnityEngine.Quaternion.LookRotation(targetroto[t].transform.position-this.transform.position);
			this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, lookat, speed*UnityEngine.Time.deltaTime);
		}
	}
	public virtual void next() {
		// t has no upper bound here, so targetroto needs one entry for every seven seconds the
		// object keeps tracking.
		t++;
	}
	public virtual void Main() {
		InvokeRepeating("next", (float)7, (float)7);
	}
}
