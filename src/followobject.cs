/*
 * Copies only the target's x and z on each LateUpdate, after Update movement, so this object
 * tracks it at its own height; a null target is skipped.
 */
using UnityEngine;

public class followobject : MonoBehaviour
{
	public Transform target;
	public Transform myt;

	public followobject () {

	}
	public void Start () {
		myt = transform;

	}

	public void LateUpdate () {
				if (target != null) {

						Vector3 pos = myt.position;
						pos.x = target.position.x;
						myt.position = pos;
						pos = myt.position;
						pos.z = target.position.z;
						myt.position = pos;

			}

	}

	public void Main() {
	}
}
