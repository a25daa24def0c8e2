using UnityEngine;

public class followbot2 : MonoBehaviour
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
	public GameObject planerendy;
		public bool once;
		public GameObject smoke1;
		public GameObject smoke2;
	
	public void Awake () {
	transform.parent = null;
	if (Application.platform == RuntimePlatform.OSXEditor) {web= true;}
	if (Application.isWebPlayer == true) {web = true;}
		
	}

		public void LateUpdate () {
		if (target != null) {
					// Position snaps to the target; only rotation is smoothed, at deltaTime*2.
					transform.position =target.position;
					transform.rotation = Quaternion.Lerp (transform.rotation, target.rotation, Time.deltaTime * 2);
			} 
				
				else 
					if (planerendy.renderer.enabled) {
						once=true;
					

						planerendy.renderer.enabled=false;
						tag="Untagged";
						Destroy(smoke1);
						Destroy(smoke2);
					

					
		}
}

	public void Main() {
	}
}
