/*
 * Drives the octopus boss. Main schedules checkit every 15 s, which destroys the boss once
 * spmaster.bosskills is above zero and otherwise rolls randy from 1 to 6. A roll of 1-5 plays the
 * matching clip from anims, may roar, and fades the bosstarget marker in and out. A roll of 6 runs
 * only after an earlier 1-5 roll has set begin, and only while no throw is running. It moves the
 * parent to a random throw zone and runs throwship. i and n are the counters shared by the fade
 * coroutines.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class octmaster : MonoBehaviour
{
	public int randy;

	public string[] anims;

	public float i;

	public float n;

	public GameObject bosstarget;

	public GameObject bosstarget2;

	public GameObject octhrow;

	public GameObject ship;

	public GameObject shipa;

	public GameObject shipb;

	public bool isthrow;

	public Transform target;

	public Transform thetarget;

	public Transform arm;

	public Transform parent;

	public Transform[] throwzone;

	public float dist;

	public bool begin;

	public octmaster()
	{
	}

	/// <summary>
	/// Slows the five oc clips to a fifth of normal speed and seats shipa on the arm with zero
	/// local rotation.
	/// </summary>
	public virtual void Awake()
	{
		((Component)this).animation["oc1"].speed = 0.2f;
		((Component)this).animation["oc2"].speed = 0.2f;
		((Component)this).animation["oc3"].speed = 0.2f;
		((Component)this).animation["oc4"].speed = 0.2f;
		((Component)this).animation["oc5"].speed = 0.2f;
		shipa.transform.parent = arm;
		shipa.transform.position = arm.position;
		shipa.transform.localEulerAngles = new Vector3((float)0, (float)0, (float)0);
	}

	public virtual void attack()
	{
	}

	public virtual void roar()
	{
		// Only rolls 1 and 2 play the sound, because roar is called only for rolls up to 5.
		if (randy < 3)
		{
			((Component)this).audio.Play();
		}
	}

	public virtual IEnumerator throwship()
	{
		dist = Vector3.Distance(target.position, ((Component)this).transform.position);
		shipa.transform.parent = arm;
		shipa.transform.position = arm.position;
		// Pitch grows with distance: a target 500 units away gives 10 + 0.01 × 500 = 15 degrees
		// about x.
		shipa.transform.localEulerAngles = new Vector3(10 + dist * 0.01f, (float)0, (float)0);
		// shipb is parented to shipa at a fixed offset, so both ride the arm together.
		shipb.transform.parent = shipa.transform;
		shipb.transform.localPosition = new Vector3(0.185f, -0.296f, 3.78f);
		shipb.transform.localEulerAngles = new Vector3((float)0, 2.68f, (float)0);
		thetarget.position = target.position;
		// thetarget takes the target's position at the parent's height, so LookAt only turns the
		// parent about y.
		float y = ((Component)parent).transform.position.y;
		Vector3 vector = thetarget.position;
		vector.y = y;
		thetarget.position = vector;
		((Component)parent).transform.LookAt(thetarget);
		isthrow = true;
		octhrow.animation.Play();
		octhrow.audio.volume = 1;
		// The throw sound plays at full volume through the 4 s wind-up and is muted at release.
		yield return new WaitForSeconds(4);
		octhrow.audio.volume = 0;
		shipa.BroadcastMessage("goaim");
		shipb.BroadcastMessage("goaim");
		// Both ships are unparented before they turn non-kinematic, so the arm no longer carries
		// them when the force is applied.
		shipa.transform.parent = null;
		shipb.transform.parent = null;
		shipa.rigidbody.useGravity = true;
		shipa.rigidbody.isKinematic = false;
		shipa.rigidbody.AddRelativeForce((float)0, (float)0, 20000);
		shipb.rigidbody.useGravity = true;
		shipb.rigidbody.isKinematic = false;
		shipb.rigidbody.AddRelativeForce((float)0, (float)0, 20000);
		// After 10 s, isthrow clears so another throw can start, and both ships freeze as
		// kinematic bodies without gravity.
		yield return new WaitForSeconds(10);
		isthrow = false;
		shipa.rigidbody.isKinematic = true;
		shipb.rigidbody.isKinematic = true;
		shipa.rigidbody.useGravity = false;
		shipb.rigidbody.useGravity = false;
		yield break;
	}

	public virtual void checkit()
	{
		// Destroy takes effect at the end of the frame, so the rest of this call still runs. Both
		// branches below also require bosskills == 0.
		if (spmaster.bosskills > 0)
		{
			Destroy(((Component)this).gameObject);
		}
		MonoBehaviour.print((object)"oct check");
		// The integer Range excludes its top, giving 1..6. anims[randy] reaches index 5, so anims
		// needs six entries; entry 0 is never played.
		randy = UnityEngine.Random.Range(1, 7);
		if (spmaster.bosskills > 0)
		{
			randy = 6;
		}
		if (randy <= 5 && spmaster.bosskills == 0)
		{
			begin = true;
			((Component)this).animation.Play(anims[randy]);
			roar();
			StartCoroutine_Auto(targety());
			StartCoroutine_Auto(targety2());
		}
		// begin is set only by a 1-5 roll, so a 6 on the first check does nothing.
		if (randy == 6 && spmaster.bosskills == 0 && begin && !isthrow)
		{
			StartCoroutine_Auto(targety());
			StartCoroutine_Auto(targety2());
			// Range(1, 5) gives 1..4, so throwzone needs five entries and element 0 is never
			// picked.
			int num = UnityEngine.Random.Range(1, 5);
			((Component)parent).transform.position = throwzone[num].position;
			StartCoroutine_Auto(throwship());
		}
	}

	public virtual IEnumerator targety()
	{
		// Raises the marker's alpha from 0 toward 0.5 in steps of 0.01 every 0.033 s, about 1.65 s
		// in all. bosstarget2 is faded for throw rolls and bosstarget for the others.
		if (randy == 6)
		{
			i = 0;
			while (i < 0.5f)
			{
				yield return new WaitForSeconds(0.033f);
				Color color2 = bosstarget2.renderer.material.color;
				color2.a = i;
				bosstarget2.renderer.material.color = color2;
				i += 0.01f;
			}
		}
		else
		{
			i = 0;
			while (i < 0.5f)
			{
				yield return new WaitForSeconds(0.033f);
				Color color5 = bosstarget.renderer.material.color;
				color5.a = i;
				bosstarget.renderer.material.color = color5;
				i += 0.01f;
			}
		}
		yield break;
	}

	public virtual IEnumerator targety2()
	{
		// Waits 4 s, then fades the same kind of marker from 0.5 back to 0 at the same rate. randy
		// is read after the wait.
		yield return new WaitForSeconds(4);
		if (randy == 6)
		{
			n = 0.5f;
			while (n > 0)
			{
				yield return new WaitForSeconds(0.033f);
				Color color2 = bosstarget2.renderer.material.color;
				color2.a = n;
				bosstarget2.renderer.material.color = color2;
				n -= 0.01f;
			}
		}
		else
		{
			n = 0.5f;
			while (n > 0)
			{
				yield return new WaitForSeconds(0.033f);
				Color color5 = bosstarget.renderer.material.color;
				color5.a = n;
				bosstarget.renderer.material.color = color5;
				n -= 0.01f;
			}
		}
		yield break;
	}

	public virtual void Main()
	{
		// Schedules checkit at once and every 15 s after.
		InvokeRepeating("checkit", (float)0, (float)15);
	}
}
