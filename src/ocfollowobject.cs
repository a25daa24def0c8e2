/*
 * Each LateUpdate, copies the target's world position onto this object, using the transform cached
 * in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class ocfollowobject : MonoBehaviour
{
	public Transform target;

	public Transform myt;

	public ocfollowobject()
	{
	}

	public virtual void Start()
	{
		myt = ((Component)this).transform;
	}

	public virtual void LateUpdate()
	{
		myt.position = target.position;
	}
}
