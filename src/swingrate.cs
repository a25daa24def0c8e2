/*
 * Each second, sets the clip speed to 2 minus the distance to other over 1000, so 500 units gives
 * 1.5; with no other, the speed is 2.
 */
using System;
using UnityEngine;

[Serializable]
public class swingrate : MonoBehaviour
{
 public Transform other;
 public float distx;

 public virtual void check()
 {
  float rate = default(float);
  if(other!=null)
  rate = Vector3.Distance(other.position,transform.position);
  rate = 2-((float)(rate*0.001f));
  animation["C4D Animation Take"].speed = rate;
 }

 public virtual void Main()
 {
  InvokeRepeating("check",1,1);
 }
}
