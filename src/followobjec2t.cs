/*
 * On every frame, snaps this object to the target's full position, including height.
 */
using UnityEngine;

public class followobjec2t : MonoBehaviour
{
	public Transform target;

	public Transform myt;
	
	public followobjec2t () {

	}
	public void Start () {
		myt = transform;

	}

	public void Update () {
		myt.position = target.position;
	}

	public void Main() {
	}
}
