/*
 * Keeps this object on the target's position until spmaster.isbossdieing is set. It then spawns
 * headdie once at its current pose and parks itself at y = -800.
 */
using System;
using UnityEngine;

[Serializable]
public class octhdfollow : MonoBehaviour
{
	public Transform target;

	public bool once;

	public Transform myt;

	public Transform headdie;

	public octhdfollow()
	{
	}

	public virtual void Start()
	{
		myt = ((Component)this).transform;
	}

	public virtual void LateUpdate()
	{
		if (!spmaster.isbossdieing)
		{
			myt.position = target.position;
		}
		else if (!once)
		{
			explodehead();
		}
	}

	public virtual void explodehead()
	{
		// once keeps repeated calls, from LateUpdate or elsewhere, from spawning a second headdie.
		if (!once)
		{
			once = true;
			Instantiate(headdie, myt.position, myt.rotation);
			int num = -800;
			Vector3 position = myt.position;
			position.y = num;
			myt.position = position;
		}
	}
}
