/*
 * Same pivot-circling behaviour for a second plane. LateUpdate spins p[whichparent] at 40 degrees
 * per second in direction dir. way picks, with even odds, either changeparent, which flips dir,
 * crossfades the bank clip, zeroes rotoy and steps to the next pivot in 1..4, or skippy, which
 * disables colliders s1 and s2 for 6 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class planegoround2 : MonoBehaviour
{
	public Transform enemyplane;

	public Transform[] p;

	public float rotoy;

	public int whichparent;

	public float yy;

	public bool once;

	public int dir;

	public float[] angleswitch;

	public GameObject pl;

	public int skip;

	public bool isskip;

	public GameObject s1;

	public GameObject s2;

	public planegoround2()
	{
		dir = 1;
	}

	public virtual void Awake()
	{
		pl.animation["cycplaneright"].speed = 0.2f;
		pl.animation["cycplaneleft"].speed = 0.2f;
		whichparent = 1;
		yy = 228;
	}

	public virtual IEnumerator skippy()
	{
		s1.collider.enabled = false;
		s2.collider.enabled = false;
		yield return new WaitForSeconds((float)6);
		s1.collider.enabled = true;
		s2.collider.enabled = true;
		yield break;
	}

	public virtual void way()
	{
		MonoBehaviour.print((object)"way");
		if (UnityEngine.Random.Range(0, 100) < 50)
		{
			StartCoroutine_Auto(changeparent());
		}
		else
		{
			StartCoroutine_Auto(skippy());
		}
	}

	public virtual void LateUpdate()
	{
		rotoy += 40 * Time.deltaTime * dir;
		// The wrap applies only above 360. When dir is -1, rotoy simply keeps falling below zero.
		if (!(rotoy <= 360))
		{
			rotoy = 0;
		}
		float num = rotoy;
		Vector3 localEulerAngles = p[whichparent].localEulerAngles;
		localEulerAngles.y = num;
		p[whichparent].localEulerAngles = localEulerAngles;
	}

	public virtual IEnumerator changeparent()
	{
		dir *= -1;
		if (dir == 1)
		{
			pl.animation.CrossFade("cycplaneright");
		}
		if (dir == -1)
		{
			pl.animation.CrossFade("cycplaneleft");
		}
		rotoy = 0;
		// Example: from pivot 4 the next step gives 5, which resets to 1, so index 0 of p is never
		// used.
		whichparent++;
		MonoBehaviour.print((object)"reset");
		if (whichparent > 4)
		{
			whichparent = 1;
		}
		// The reparent happens one frame later, after LateUpdate has already applied the reset
		// angle to the new pivot.
		yield return null;
		enemyplane.parent = p[whichparent];
		yield break;
	}
}
