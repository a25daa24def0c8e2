/*
 * Once mpmaster.gamestart is set, switches a beam hazard on or off by distance. Main runs check
 * every second; check finds the Player and enemyplane objects and turns on the renderer, particles
 * and kill tag when either is closer than rad. The enemy is tested only when the Player is out of
 * range. Audio follows able but is updated before the distance tests, so sound lags the beam by
 * one check.
 */
using System;
using UnityEngine;

[Serializable]
public class onoffbeam : MonoBehaviour
{
	public GameObject player1;

	public GameObject player2;

	public ParticleSystem part;

	public float dist;

	public float dist2;

	public bool able;

	public float rad;

	public Transform target;

	public onoffbeam()
	{
	}

	public virtual void Start()
	{
		part.Stop();
	}

	public virtual void check()
	{
		bool flag = true;
		if (!((Component)this).audio.isPlaying && able)
		{
			((Component)this).audio.Play();
		}
		if (((Component)this).audio.isPlaying == flag && !able)
		{
			((Component)this).audio.Stop();
		}
		if (mpmaster.gamestart)
		{
			MonoBehaviour.print((object)"started");
			player1 = GameObject.FindWithTag("Player");
			player2 = GameObject.FindWithTag("enemyplane");
			// If either object is missing, the beam keeps its last state.
			if (player1 != (UnityEngine.Object)null && player2 != (UnityEngine.Object)null)
			{
				MonoBehaviour.print((object)"not nulled");
				dist = Vector3.Distance(player1.transform.position, ((Component)this).transform.position);
				if (!(dist >= rad))
				{
					able = true;
					((Component)this).renderer.enabled = true;
					((Component)this).gameObject.tag = "kill";
					part.Play();
				}
				if (!(dist < rad))
				{
					able = false;
					((Component)this).renderer.enabled = false;
					part.Stop();
					((Component)this).gameObject.tag = "Untagged";
				}
				// Example with rad 10: a Player at 12 turns the beam off, then an enemy at 8 turns
				// it back on within the same check.
				if (!able)
				{
					dist2 = Vector3.Distance(player2.transform.position, ((Component)this).transform.position);
					if (!(dist2 >= rad))
					{
						able = true;
						((Component)this).renderer.enabled = true;
						part.Play();
						((Component)this).gameObject.tag = "kill";
					}
					if (!(dist2 < rad))
					{
						able = false;
						((Component)this).renderer.enabled = false;
						part.Stop();
						((Component)this).gameObject.tag = "Untagged";
					}
				}
			}
		}
	}

	public virtual void Main()
	{
		InvokeRepeating("check", (float)1, (float)1);
	}
}
