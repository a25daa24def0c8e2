using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class piratesplradial : MonoBehaviour
{
	public GameObject splashradial;

	public bool able;

	public float i;

	public piratesplradial()
	{
	}

	public virtual IEnumerator Start()
	{
		// Blocks splashes for the first second after spawning.
		able = true;
		yield return new WaitForSeconds(1);
		able = false;
		yield break;
	}

	public virtual IEnumerator splash()
	{
		// Further splashes are blocked from the floor touch; the splash spawns 0.5 s after it, and
		// the block lasts 2 s more.
		able = true;
		yield return new WaitForSeconds(0.5f);
		Instantiate(splashradial, ((Component)this).transform.position, ((Component)this).transform.rotation);
		StartCoroutine_Auto(reset());
		yield break;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (((Component)other).gameObject.tag == "floor" && !able)
		{
			StartCoroutine_Auto(this.splash());
		}
	}

	public virtual IEnumerator reset()
	{
		yield return new WaitForSeconds(2);
		able = false;
		yield break;
	}
}
