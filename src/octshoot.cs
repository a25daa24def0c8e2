/*
 * Fires a volley of four octmissile copies, half a second apart, from miss1 through miss4 while a
 * Player-tagged collider stays in the trigger. able clears when a volley starts and returns 3 s
 * after the last shot. Update records the object's height each frame, so shoot spawns nothing
 * while the object sits at or below y = -50.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class octshoot : MonoBehaviour
{
	public GameObject octmissile;

	public Transform miss1;

	public Transform miss2;

	public Transform miss3;

	public Transform miss4;

	public float y;

	public bool able;

	public octshoot()
	{
	}

	public virtual void Awake()
	{
		able = true;
	}

	public virtual void Update()
	{
		y = ((Component)this).transform.position.y;
	}

	public virtual void OnTriggerStay(Collider other)
	{
		bool flag = true;
		if (((Component)other).gameObject.tag == "Player" && able == flag)
		{
			able = false;
			StartCoroutine_Auto(shoot());
		}
	}

	public virtual IEnumerator shoot()
	{
		if (!(y <= -50))
		{
			Instantiate(octmissile, ((Component)miss1).transform.position, ((Component)this).transform.rotation);
			yield return new WaitForSeconds(0.5f);
			Instantiate(octmissile, ((Component)miss2).transform.position, ((Component)this).transform.rotation);
			yield return new WaitForSeconds(0.5f);
			Instantiate(octmissile, ((Component)miss3).transform.position, ((Component)this).transform.rotation);
			yield return new WaitForSeconds(0.5f);
			Instantiate(octmissile, ((Component)miss4).transform.position, ((Component)this).transform.rotation);
		}
		// The 3 s cooldown also runs when the height check skipped the missiles.
		yield return new WaitForSeconds(3);
		able = true;
		yield break;
	}
}
