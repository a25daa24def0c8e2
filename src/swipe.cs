/*
 * Moves the object by the first touch's drag delta times speed, default 0.1, so a 50-pixel move
 * shifts it 5 units.
 */
using System;
using UnityEngine;

[Serializable]
public class swipe : MonoBehaviour
{
 public float speed;

 public swipe()
 {
  speed = 0.1f;
 }

 public virtual void Update()
 {
  if(Input.touchCount>0)
  {
   Vector2 swipe0;
   if(Input.GetTouch(0).phase==TouchPhase.Moved)
   {
    swipe0 = Input.GetTouch(0).deltaPosition;
    transform.Translate((float)(swipe0.x*speed),(float)(swipe0.y*speed),0);
   }
  }
 }

 public virtual void Main()
 {
 }
}
