/*
 * Turns the object about world Y by -200 degrees per second, scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class tornadoroto : MonoBehaviour
{
 public virtual void LateUpdate()
 {
  float newY = transform.eulerAngles.y - 200 * Time.deltaTime;
  Vector3 angles = transform.eulerAngles;
  angles.y = newY;
  transform.eulerAngles = angles;
 }

 public virtual void Main()
 {
 }
}
