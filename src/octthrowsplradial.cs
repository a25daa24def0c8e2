/*
 * Spawns a splashradial at source when this object leaves a floor-tagged collider. able blocks
 * splashes for the first second, and each splash blocks further ones for 2 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class octthrowsplradial : MonoBehaviour
{
	public GameObject splashradial;

	public bool able;

	public float i;

	public Transform source;

	public octthrowsplradial()
	{
	}

	public virtual IEnumerator Start()
	{
		able = true;
		yield return new WaitForSeconds(1);
		able = false;
		yield break;
	}

	public virtual void OnTriggerExit(Collider other)
	{
		if (((Component)other).gameObject.tag == "floor" && !able)
		{
			// Setting able immediately makes repeated exits within the 2 s window produce no
			// further splashes.
			Instantiate(splashradial, ((Component)source).transform.position, ((Component)this).transform.rotation);
			able = true;
			StartCoroutine_Auto(reset());
		}
	}

	public virtual IEnumerator reset()
	{
		yield return new WaitForSeconds(2);
		able = false;
		yield break;
	}
}
