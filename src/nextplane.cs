/*
 * Cycles the shared plane choice in mpmaster.chooseplane when a Player-tagged collider enters this
 * trigger, then asks the linked planehangar to swap the displayed plane. Touches are ignored for
 * 0.75 s after start. After each accepted touch they are ignored for a further 1.5 s, and the four
 * sk colliders are switched off for that time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class nextplane : MonoBehaviour
{
	public planehangar otherscript;

	public bool able;

	public GameObject sk1;

	public GameObject sk2;

	public GameObject sk3;

	public GameObject sk4;

	public nextplane()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(0.75f);
		able = true;
		yield break;
	}

	public virtual IEnumerator reset()
	{
		// The four sk colliders stay off while able is false, so neighbouring buttons cannot fire
		// during the swap.
		sk1.collider.enabled = false;
		sk2.collider.enabled = false;
		sk3.collider.enabled = false;
		sk4.collider.enabled = false;
		yield return new WaitForSeconds(1.5f);
		able = true;
		sk1.collider.enabled = true;
		sk2.collider.enabled = true;
		sk3.collider.enabled = true;
		sk4.collider.enabled = true;
		yield break;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (((Component)other).gameObject.tag == "Player" && able)
		{
			((Component)this).audio.Play();
			able = false;
			StartCoroutine_Auto(reset());
			MonoBehaviour.print((object)mpmaster.chooseplane);
			mpmaster.chooseplane = mpmaster.chooseplane + 1;
			// Wrap example: 3 plus one gives 4, which resets to 0. After both checks the value
			// lies in 0..3, so the hangar swap below runs on every accepted touch.
			if (mpmaster.chooseplane > 3)
			{
				mpmaster.chooseplane = 0;
			}
			if (mpmaster.chooseplane < 0)
			{
				mpmaster.chooseplane = 3;
			}
			if (mpmaster.chooseplane <= 3)
			{
				MonoBehaviour.print((object)"next plane");
				StartCoroutine_Auto(otherscript.plane4out());
			}
		}
	}
}
