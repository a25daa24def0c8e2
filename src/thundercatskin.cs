/*
 * Reads the saved skin index on wake and, each frame, applies the matching skinny texture as the
 * main texture.
 */
using System;
using UnityEngine;

[Serializable]
public class thundercatskin : MonoBehaviour
{
 public Texture2D[] skinny;

 public virtual void Awake()
 {
  mpmaster.thundercatskin = PlayerPrefs.GetInt("thundercatskin");
 }

 public virtual void Update()
 {
  renderer.material.SetTexture("_MainTex",(Texture)skinny[mpmaster.thundercatskin]);
 }

 public virtual void Main()
 {
 }
}
