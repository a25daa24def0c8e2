/*
 * Turns the object half a turn about its local Y and Z axes on wake, then logs its angles beside
 * those of the object tagged b52.
 */
using System;
using UnityEngine;

[Serializable]
public class startroto : MonoBehaviour
{
 public GameObject target;

 public virtual void Awake()
 {
  target = GameObject.FindWithTag("b52");
  float newY = transform.localEulerAngles.y + 180;
  Vector3 anglesY = transform.localEulerAngles;
  anglesY.y = newY;
  transform.localEulerAngles = anglesY;
  float newZ = transform.localEulerAngles.z + 180;
  Vector3 anglesZ = transform.localEulerAngles;
  anglesZ.z = newZ;
  transform.localEulerAngles = anglesZ;
  print("plane " + target.transform.localEulerAngles + "  dieplane " + transform.localEulerAngles);
 }

 public virtual void Main()
 {
 }
}
