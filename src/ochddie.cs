/*
 * Holds a die method with an empty body, so calling it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class ochddie : MonoBehaviour
{
	public ochddie()
	{
	}

	public virtual void die()
	{
	}
}
