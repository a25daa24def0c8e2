/*
 * On Awake, turns this object to the yaw stored in spmaster.fishroto and logs it.
 */
using UnityEngine;

public class fishdieroto : MonoBehaviour
{

	public fishdieroto () {

	}

	public void Awake() {
		Vector3 rot = transform.eulerAngles;
		rot.y = spmaster.fishroto;
		transform.eulerAngles = rot;
				print (" fish die roto y: "+spmaster.fishroto);
	
	}

	public void Main() {
	}
}
