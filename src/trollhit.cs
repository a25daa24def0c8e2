/*
 * A missile entering the trigger stalls the troll's leftright clip at speed 0.02 for 0.2 s, then
 * sets it to 1.5; this works only once the object has been seen by a camera.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class trollhit : MonoBehaviour
{
 public int hits;
 public GameObject troll;
 public bool able;

 public virtual void Start()
 {
 }

 public virtual void OnTriggerEnter(Collider other)
 {
  if(other.gameObject.tag=="missile")
  StartCoroutine(hit());
 }

 public virtual IEnumerator hit()
 {
  if(able)
  {
   troll.animation["leftright"].speed = 0.02f;
   yield return new WaitForSeconds(0.2f);
   troll.animation["leftright"].speed = 1.5f;
  }
 }

 public virtual void OnBecameVisible()
 {
  able = true;
 }

 public virtual void Main()
 {
 }
}
