/*
 * Opens and closes a door when target comes near. Main runs check every second, and when target is
 * within max and no cycle is running, it starts gopass. gopass pauses aa's animation and leaves
 * pass true for 6 s, so LateUpdate slides the door's local z toward maximum. It then clears pass
 * for 6 s so the door slides back, restores the animation speed and clears able. able both enables
 * sliding and blocks a new cycle.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class passdoor : MonoBehaviour
{
	public bool pass;

	public bool able;

	public float minimum;

	public float maximum;

	public Transform target;

	public float dist;

	public float max;

	public GameObject aa;

	public float t;

	public float doorspeed;

	public passdoor()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void LateUpdate()
	{
		if (able)
		{
			if (pass)
			{
				// t moves 0.55 per second, so a full travel takes about 1.8 s, inside each 6 s
				// phase.
				t += 0.55f * Time.deltaTime;
				t = Mathf.Clamp(t, (float)0, (float)1);
				float num = Mathf.Lerp(minimum, maximum, t);
				Vector3 localPosition = ((Component)this).transform.localPosition;
				localPosition.z = num;
				((Component)this).transform.localPosition = localPosition;
			}
			if (!pass)
			{
				t -= 0.55f * Time.deltaTime;
				t = Mathf.Clamp(t, (float)0, (float)1);
				float num2 = Mathf.Lerp(minimum, maximum, t);
				Vector3 localPosition2 = ((Component)this).transform.localPosition;
				localPosition2.z = num2;
				((Component)this).transform.localPosition = localPosition2;
			}
		}
	}

	public virtual IEnumerator gopass()
	{
		// The speed is saved before it is zeroed, so the animation later resumes at its earlier
		// speed.
		this.doorspeed = aa.animation["C4D Animation Take"].speed;
		aa.animation["C4D Animation Take"].speed = (float)0;
		pass = true;
		aa.audio.Play();
		yield return new WaitForSeconds((float)6);
		pass = false;
		aa.audio.Play();
		yield return new WaitForSeconds((float)6);
		able = false;
		aa.animation["C4D Animation Take"].speed = this.doorspeed;
		yield break;
	}

	public virtual void check()
	{
		dist = Vector3.Distance(target.position, ((Component)this).transform.position);
		// pass is set here as well as in gopass, so no second check can start another cycle before
		// the coroutine runs.
		if (!(dist >= max) && !able && !pass)
		{
			able = true;
			pass = true;
			StartCoroutine_Auto(gopass());
		}
	}

	public virtual void Main()
	{
		InvokeRepeating("check", (float)1, (float)1);
	}
}
