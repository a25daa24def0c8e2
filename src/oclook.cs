/*
 * Turns this object toward a lagging aim point. Each LateUpdate, thetarget eases toward target by
 * speed times the frame time and is flattened to this object's height. The rotation then moves
 * toward facing it by the fraction rotSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class oclook : MonoBehaviour
{
	public Transform target;

	public Transform thetarget;

	public Vector3 offset;

	public float rotSpeed;

	public float dist;

	public float speed;

	public oclook()
	{
		offset = -Vector3.forward;
	}

	public virtual void LateUpdate()
	{
		bool flag = true;
		// Once spmaster reports the plane destroyed, rotSpeed drops to 0.01 and nothing here
		// restores it.
		if (spmaster.planeisdestroyed == flag)
		{
			rotSpeed = 0.01f;
		}
		float deltaTime = speed * Time.deltaTime;
		((Component)thetarget).transform.position = Vector3.Lerp(((Component)thetarget).transform.position, ((Component)target).transform.position, deltaTime);
		float y = ((Component)this).transform.position.y;
		Vector3 vector2 = thetarget.position;
		vector2.y = y;
		thetarget.position = vector2;
		((Component)this).transform.rotation = Quaternion.Lerp(((Component)this).transform.rotation, Quaternion.LookRotation(thetarget.position - ((Component)this).transform.position), rotSpeed);
	}
}
