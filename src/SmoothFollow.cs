using UnityEngine;
using System.Collections;

[System.Serializable]
public class SmoothFollow : MonoBehaviour {

	// The target we are following
	public Transform target;
	
	// the tv missile we will follow
	public Transform deftarget;
	public Transform tvmissile;

	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;

	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	public bool isfollowdebug;

	/// <summary>
	/// Awake skips the lookup when bots are on. Start always reassigns target, so a SpaceCraft must
	/// exist by then.
	/// </summary>
	public void Awake(){
mpmaster.tvmissilelaunched = false;
if(!mpmaster.bots)
{
		// get spacecraft target
		target = GameObject.FindWithTag("SpaceCraft").transform;
		deftarget = target;
		}
	}
	
	public void Start(){
			// get spacecraft target
		target = GameObject.FindWithTag("SpaceCraft").transform;
		deftarget = target;


}
	
	/// <summary>
	/// Waits 0.25 seconds so the tv missile exists before it is looked up by tag.
	/// </summary>
	public IEnumerator followtvmissile(){
	yield return new WaitForSeconds(0.25f);

print("follow");

	GameObject tv = GameObject.FindWithTag("tvmissile");
	tvmissile = tv ? tv.transform : null;
	
		if(tvmissile != null){
		target = tvmissile;
		mpmaster.tvmissilelaunched = true;
		
		}
		
	}
	
	/// <summary>
	/// Returns the camera to the craft and clears both missile flags.
	/// </summary>
	public void notvmissile(){
	print(" not follow tv missile");
	target = deftarget;
mpmaster.putvmissile = false;
	mpmaster.tvmissilelaunched = false;
	}
	
	public void LateUpdate () {
	
	// While the flag is set, a lost missile reference is searched for again, and the camera follows
	// the craft until one is found. Otherwise the camera always falls back to the craft.
	if(mpmaster.tvmissilelaunched){
		// target tv missile when active
			if(tvmissile == null){
			
			print(" tv missile null");
			target = deftarget;
			GameObject tv = GameObject.FindWithTag("tvmissile");
			tvmissile = tv ? tv.transform : null;
				if(tvmissile != null){
				target = tvmissile;
				print("found tv missile");
				isfollowdebug = true;
				
		

}
			}
		
			
		
		
		} else {
		
		target = deftarget;
		
		}
	
		// other logic
		var wantedRotationAngle = target.eulerAngles.y;
		var wantedHeight = target.position.y + height;
	
		var currentRotationAngle = transform.eulerAngles.y;
		var currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		float deltatime = Time.deltaTime;
		// The damping factor scales with frame time. At a rotationDamping of 3 and 0.02 s per
		// frame, the camera closes 6% of the gap each frame.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * deltatime);

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * deltatime);

		// Convert the angle into a rotation
		var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		var wantedPos = target.position  - currentRotation * Vector3.forward * distance;
		// The height is damped separately, so the camera lags vertical moves.
		wantedPos.y = currentHeight;
		
		// Set the height of the camera
		transform.position = wantedPos;

		// Always look at the target	
		transform.LookAt (target);
	
	}
}
