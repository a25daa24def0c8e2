/*
 * On the first Player-tagged trigger entry, starts dam.destro and makes this collider solid. once
 * blocks any repeat.
 */
using System;
using UnityEngine;

[Serializable]
public class planehitworld : MonoBehaviour
{
	public bool once;

	public spdamage dam;

	public planehitworld()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (((Component)other).gameObject.tag == "Player" && !once)
		{
			once = true;
			StartCoroutine_Auto(dam.destro());
			((Component)this).gameObject.collider.isTrigger = false;
		}
	}
}
