/*
 * Stops the assigned particle system once n seconds have passed since the component started.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class noparticles : MonoBehaviour
{
	public ParticleSystem part;

	public float n;

	public noparticles()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(n);
		part.Stop();
		yield break;
	}
}
