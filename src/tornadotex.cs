using System;
using UnityEngine;

[Serializable]
public class tornadotex : MonoBehaviour
{
 public float scrollSpeed;
 public float offset;

 public tornadotex()
 {
  scrollSpeed = 0.5f;
 }

 public virtual void Start()
 {
  animation["tornado"].speed = 0.4f;
 }

 public virtual void LateUpdate()
 {
  // Resets the world Y rotation every frame, cancelling any spin from a parent.
  int newY = 0;
  Vector3 angles = transform.eulerAngles;
  angles.y = newY;
  transform.eulerAngles = angles;
 }

 public virtual void tex()
 {
  // Called every 0.05 s, so the offset grows 3.5 per second whatever the frame rate.
  offset+=3.5f*0.05f;
  renderer.material.mainTextureOffset = new Vector2(offset,0);
 }

 public virtual void Main()
 {
  InvokeRepeating("tex",0.05f,0.05f);
 }
}
