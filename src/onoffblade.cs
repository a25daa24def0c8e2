/*
 * Once a second after the first, makes the collider a trigger while mpmaster.gamestart is set and
 * solid otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class onoffblade : MonoBehaviour
{
	public onoffblade()
	{
	}

	public virtual void check()
	{
		if (mpmaster.gamestart)
		{
			((Component)this).collider.isTrigger = true;
		}
		else
		{
			((Component)this).collider.isTrigger = false;
		}
	}

	public virtual void Main()
	{
		InvokeRepeating("check", (float)1, (float)1);
	}
}
