/*
 * Loads the saved skin index into mpmaster.pantherskin on Awake and applies that entry of skinny
 * as the main texture every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class pantherskin : MonoBehaviour
{
	public Texture2D[] skinny;

	public pantherskin()
	{
	}

	public virtual void Awake()
	{
		mpmaster.pantherskin = PlayerPrefs.GetInt("pantherskin");
	}

	/// <summary>
	/// The index must lie within skinny, or the lookup throws.
	/// </summary>
	public virtual void Update()
	{
		((Component)this).renderer.material.SetTexture("_MainTex", skinny[mpmaster.pantherskin]);
	}
}
