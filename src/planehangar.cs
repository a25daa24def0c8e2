/*
 * Shows the selected plane in the hangar. Start resets mpmaster.chooseplane to 0 and runs plane4,
 * which hides the four planes in pl and shows the chosen one. plane4 then plays the intro clip
 * and, half a second later, crossfades to the loop and plays the matching info animation.
 * plane4out crossfades the exit clip and then reruns plane4 for the new choice.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class planehangar : MonoBehaviour
{
	public bool able;

	public Transform[] pl;

	public string[] spriteanim;

	public GameObject info;

	public planehangar()
	{
	}

	public virtual IEnumerator Start()
	{
		mpmaster.chooseplane = 0;
		StartCoroutine_Auto(plane4());
		yield return new WaitForSeconds((float)1);
		able = true;
		yield break;
	}

	public virtual IEnumerator plane4()
	{
		((Component)pl[0]).renderer.enabled = false;
		((Component)pl[1]).renderer.enabled = false;
		((Component)pl[2]).renderer.enabled = false;
		((Component)pl[3]).renderer.enabled = false;
		((Component)pl[mpmaster.chooseplane]).renderer.enabled = true;
		((Component)this).animation.Play("plane4");
		yield return new WaitForSeconds(0.5f);
		((Component)this).animation.CrossFade("plane4loop", (float)1);
		// spriteanim needs an entry for each choice 0..3, indexed like pl.
		info.animation.Play(spriteanim[mpmaster.chooseplane]);
		yield break;
	}

	public virtual IEnumerator plane4out()
	{
		((Component)this).animation.CrossFade("plane4out");
		yield return new WaitForSeconds(0.5f);
		StartCoroutine_Auto(plane4());
		yield break;
	}
}
