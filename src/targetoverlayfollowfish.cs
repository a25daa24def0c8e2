/*
 * Moves a translucent overlay over one of three fish targets and fades it in and out. LateUpdate
 * copies the target's X and Z each frame and keeps the overlay's own height; fish1–3 pick the
 * target and the hold time.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class targetoverlayfollowfish : MonoBehaviour
{
 public Transform target;
 public Transform target01;
 public Transform target02;
 public Transform target03;
 public float i;
 public float n;
 public float delay;
 public Transform myt;

 public virtual void Start()
 {
  delay = 4;
  myt = transform;
 }

 public virtual void LateUpdate()
 {
  if(target!=null)
  {
   float targetX = target.position.x;
   Vector3 posX = myt.position;
   posX.x = targetX;
   myt.position = posX;
   float targetZ = target.position.z;
   Vector3 posZ = myt.position;
   posZ.z = targetZ;
   myt.position = posZ;
  }
 }

 public virtual IEnumerator fish1()
 {
  delay = 4;
  target = target01;
  yield return null;
  StartCoroutine(targety());
  StartCoroutine(targety2());
 }

 public virtual IEnumerator fish2()
 {
  delay = 16;
  target = target02;
  yield return null;
  StartCoroutine(targety());
  StartCoroutine(targety2());
 }

 public virtual IEnumerator fish3()
 {
  delay = 4;
  target = target03;
  yield return null;
  StartCoroutine(targety());
  StartCoroutine(targety2());
 }

 /// <summary>
 /// Raises alpha by 0.01 every 0.033 s up to 0.5, about 50 steps or 1.65 s; i is a field, so a
 /// second running fade shares and resets it.
 /// </summary>
 public virtual IEnumerator targety()
 {
  i = 0;
  while(i<0.5f)
  {
   yield return new WaitForSeconds(0.033f);
   float alpha = i;
   Color col = renderer.material.color;
   col.a = alpha;
   renderer.material.color = col;
   i+=0.01f;
  }
 }

 /// <summary>
 /// delay counts from the same moment as the fade-in, so with delay 4 the overlay holds at 0.5 for
 /// about 2.3 s before fading.
 /// </summary>
 public virtual IEnumerator targety2()
 {
  yield return new WaitForSeconds(delay);
  n = 0.5f;
  while(n>0)
  {
   yield return new WaitForSeconds(0.033f);
   float alpha = n;
   Color col = renderer.material.color;
   col.a = alpha;
   renderer.material.color = col;
   n-=0.01f;
  }
 }

 public virtual void Main()
 {
 }
}
