/*
 * Main schedules tex every 0.05 s. Each call moves the main texture by 0.0003 in y and the bump
 * map by 0.001 in x, about 0.006 and 0.02 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class offset2text : MonoBehaviour
{
	public float scrollSpeed;

	public float offset;

	public float offset2;

	public offset2text()
	{
		scrollSpeed = 0.5f;
	}

	public virtual void Start()
	{
	}

	public virtual void tex()
	{
		offset += 0.001f;
		offset2 += 0.0003f;
		((Component)this).renderer.material.mainTextureOffset = new Vector2((float)0, -offset2);
		((Component)this).renderer.material.SetTextureOffset("_BumpMap", new Vector2(offset, (float)0));
	}

	public virtual void Main()
	{
		InvokeRepeating("tex", 0.05f, 0.05f);
	}
}
