/*
 * While aim is on, pushes the rigidbody up when it is below the target and sideways toward the
 * target's X, adding a yaw torque with each push; goaim turns this on from 0.5 s to 2.5 s after it
 * starts, and touching world plays a sound.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class towards : MonoBehaviour
{
 public Transform target;
 public bool aim;
 public Transform myt;

 public virtual void Awake()
 {
  myt = transform;
 }

 public virtual void FixedUpdate()
 {
  if(aim)
  {
   if(myt.position.y<target.position.y)
   {
    rigidbody.AddForce(0,200,0);
    rigidbody.AddTorque(0,2000,0);
   }
   if(myt.position.x>target.position.x)
   {
    rigidbody.AddForce(-200,0,0);
    rigidbody.AddTorque(0,4000,0);
   }
   if(myt.position.x<target.position.x)
   {
    rigidbody.AddForce(200,0,0);
    rigidbody.AddTorque(0,-4000,0);
   }
  }
 }

 public virtual IEnumerator goaim()
 {
  yield return new WaitForSeconds(0.5f);
  aim = true;
  yield return new WaitForSeconds(2);
  aim = false;
 }

 public virtual void OnTriggerEnter(Collider other)
 {
  if(other.gameObject.tag=="world")
  audio.Play();
 }

 public virtual void Main()
 {
 }
}
