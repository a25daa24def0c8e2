/*
 * On wake, applies the saved dpad preference (1: on with mat2; 0: off with mat1; other values
 * change nothing); a Player entering the trigger plays a sound, turns it off and saves 0.
 */
using System;
using UnityEngine;

[Serializable]
public class tilt : MonoBehaviour
{
 public Material mat1;
 public Material mat2;
 public GameObject bg;
 public int pp;

 public virtual void Awake()
 {
  pp = PlayerPrefs.GetInt("dpad");
  if(pp==1)
  {
   spmaster.dpad = true;
   bg.renderer.material = mat2;
   print("dpad is true");
  }
  if(pp==0)
  {
   spmaster.dpad = false;
   print("dpad is false");
   bg.renderer.material = mat1;
  }
 }

 public virtual void OnTriggerEnter(Collider other)
 {
  if(other.gameObject.tag=="Player")
  {
   audio.Play();
   spmaster.dpad = false;
   bg.renderer.material = mat1;
   PlayerPrefs.SetInt("dpad",0);
  }
 }

 public virtual void Main()
 {
 }
}
