/*
 * Sets the named clip's playback speed to speedy on wake, so 0.5 plays it at half speed.
 */
using System;
using UnityEngine;

[Serializable]
public class timeanim : MonoBehaviour
{
 public float speedy;
 public string anim;

 public virtual void Awake()
 {
  animation[anim].speed = speedy;
 }

 public virtual void Start()
 {
 }

 public virtual void Update()
 {
 }

 public virtual void Main()
 {
 }
}
