/*
 * Plays its sound on entering a floor trigger; only leaving the floor re-arms it.
 */
using System;
using UnityEngine;

[Serializable]
public class stomp : MonoBehaviour
{
 public bool able;

 public virtual void OnTriggerEnter(Collider other)
 {
  if(other.gameObject.tag=="floor" && able)
  {
   audio.Play();
   able = false;
  }
 }

 public virtual void OnTriggerExit(Collider other)
 {
  if(other.gameObject.tag=="floor")
  able = true;
 }

 public virtual void Main()
 {
 }
}
