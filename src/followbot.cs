using UnityEngine;

public class followbot : MonoBehaviour
{
	//maximum turning speed (in degrees/second) while lining up with the level of the target position
	public float turnSpeed = 3.0f; 
	//maximum angle the aircraft can lean when turning
	public float maxTurnLean = 70.0f; 
	//maximum angle the aircraft can tilt when flying up and down
	public float maxTilt = 50.0f;     
	//radius around the controller's neutral point that is ignored
	public float sensitivity = 0.5f;   
	public float mmx;
	public float mmy;
	//if mouse rotation is used
	public bool gyroBool;
	//if to use Android accelometer
	public bool accel;
	//if to play on web
	public bool web;
	
	public Transform target;
	
	public float forwardForce = 5.0f;
	public Transform guiSpeedElement;
	
	public GameObject craft;
	
	private float normalizedSpeed = 0.2f;
	private Vector3 euler = Vector3.zero;

	//set to true if the effective plane (x-z) of the craft for control purpose is a horizontal plane	
	public bool horizontalOrientation = true;
	public int n;
	
		public bool once;
		public GameObject smoke1;
		public GameObject smoke2;
		
	public void Awake () {
	// Unparented so it moves in world space and isn't carried by its old parent.
	transform.parent = null;
	if (Application.platform == RuntimePlatform.OSXEditor) {web= true;}
	if (Application.isWebPlayer == true) {web = true;}
		
	}

	/// <summary>
	/// Called every second to look for a target; while no "botplane" exists it keeps none.
	/// </summary>
	public void find () {
				if (target == null && GameObject.FindWithTag ("botplane") != null)
						target = GameObject.FindWithTag ("botplane").transform;
		}
		
		public void LateUpdate () {
		if (target != null) {
				// Lerping by deltaTime*5 closes about a twelfth of the gap per frame at 60 fps, so
				// it trails the target.
				transform.position =Vector3.Lerp(transform.position,target.position,Time.deltaTime*5);
					transform.rotation = Quaternion.Lerp (transform.rotation, target.rotation, Time.deltaTime * 5);
			} 
				
				else 
					if (renderer.enabled) {
						once=true;
						tag="Untagged";
						Destroy(smoke1);
						Destroy(smoke2);
					

					
		}
}

	public void Main() {
		InvokeRepeating("find",1,1);
	}
}
