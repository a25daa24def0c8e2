/*
 * Plays one of three clips on root at start, chosen by a roll of 0–99.
 */
using System;
using UnityEngine;

[Serializable]
public class startingpath : MonoBehaviour
{
 public int randy;
 public string[] paths;
 public GameObject root;

 public virtual void Start()
 {
  change();
 }

 public virtual void change()
 {
  // Integer Range excludes 100, so 0–32 plays paths[0], 67–99 paths[1] and 33–66 paths[2].
  randy = UnityEngine.Random.Range(0,100);
  if(randy<33)
  root.animation.Play((string)paths[0]);
  if(randy>66)
  root.animation.Play((string)paths[1]);
  if(randy>=33 && randy<=66)
  root.animation.Play((string)paths[2]);
 }

 public virtual void Main()
 {
 }
}
