/*
 * Attaches this object to arm at the arm's position on Awake. reset reattaches it, puts shipa at
 * the local origin and puts shipb 1.13 units along local x.
 */
using System;
using UnityEngine;

[Serializable]
public class pirateship : MonoBehaviour
{
	public Transform arm;

	public GameObject shipa;

	public GameObject shipb;

	public pirateship()
	{
	}

	public virtual void Awake()
	{
		((Component)this).transform.parent = arm;
		((Component)this).transform.position = arm.position;
	}

	public virtual void reset()
	{
		((Component)this).transform.parent = arm;
		((Component)this).transform.position = arm.position;
		shipa.transform.localPosition = new Vector3((float)0, (float)0, (float)0);
		shipb.transform.localPosition = new Vector3(1.13f, (float)0, (float)0);
	}
}
