/*
 * Moves the object to the inspector-set position pos in Awake, before Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class startposition : MonoBehaviour
{
 public Vector3 pos;

 public virtual void Awake()
 {
  transform.position = pos;
 }

 public virtual void Main()
 {
 }
}
