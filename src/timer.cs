/*
 * Drives textured digit counters by stepping the material's X offset on timed calls started from
 * Main; timer1 also counts into the shared timer, and timerm ends the mission after end seconds by
 * loading the score scene.
 */
using System;
using UnityEngine;

[Serializable]
public class timer1 : MonoBehaviour
{
 public float inter;
 public float t;

 public virtual void timer()
 {
  spmaster.timer+=1;
  // Starting at 0, the first step gives -0.1, which wraps to 0.9, so the strip cycles from 0.9
  // down to 0.
  t-=0.1f;
  if(t<=-0.1f)
  t = 0.9f;
  renderer.material.mainTextureOffset = new Vector2(t,0);
 }

 public virtual void Main()
 {
  InvokeRepeating("timer",inter,inter);
 }
}

[Serializable]
public class timer2 : MonoBehaviour
{
 public int inter;
 public int inter2;
 public float t;

 public timer2()
 {
  inter = 11;
  inter2 = 10;
 }

 public virtual void timer()
 {
  inter-=3;
  t-=0.1f;
  if(t<=0)
  t = 0.5f;
  renderer.material.mainTextureOffset = new Vector2(t,0);
 }

 public virtual void Main()
 {
  InvokeRepeating("timer",inter,inter2);
 }
}

[Serializable]
public class timerm : MonoBehaviour
{
 public int inter;
 public int inter2;
 public float end;
 public bool endy;
 public float t;
 public GameObject time1;
 public GameObject time2;
 public float gemcount;

 public timerm()
 {
  inter = 61;
  inter2 = 60;
 }

 public virtual void timer()
 {
  if(!endy)
  {
   inter-=3;
   print("inter"+inter);
   t-=0.1f;
   if(t<=0)
   renderer.enabled = false;
   renderer.material.mainTextureOffset = new Vector2(t,0);
  }
 }

 public virtual void endmission()
 {
  // endy stops later timer ticks from changing the texture before the scene loads.
  endy = true;
  UnityEngine.Object.Destroy(time1);
  UnityEngine.Object.Destroy(time2);
  Application.LoadLevel("scoreend");
 }

 public virtual void Main()
 {
  InvokeRepeating("timer",inter,inter2);
  Invoke("endmission",end);
 }
}
