/*
 * Shows the end-of-level score: on wake it stops the SpaceCraft with heavy drag, hides the
 * vizplane, adds time, gem and kill bonuses to the shared score and displays them; after three
 * seconds a touch opens the menu.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class statsgui : MonoBehaviour
{
 public int levelscore;
 public GameObject plane;
 public GameObject plane2;
 public bool able;

 public virtual void Awake()
 {
  bool iffial = true;
  plane = GameObject.FindWithTag("SpaceCraft");
  plane2 = GameObject.FindWithTag("vizplane");
  plane.rigidbody.drag = 200;
  plane2.renderer.enabled = false;
  transform.position = new Vector3(0.3f,0.65f,0);
  if(mpmaster.web==iffial)
  transform.position = new Vector3(0.2f,0.65f,0);
  
  // Turns elapsed seconds into remaining ones, so 242 becomes 60, shown as a 6000-point bonus.
  spmaster.timer = 302 - spmaster.timer;
  spmaster.score = (int)(spmaster.score + (spmaster.timer*100 + (spmaster.gemcount*250) + (spmaster.enemykill*200)));
  guiText.text = "Time bonus:  " + (spmaster.timer*100) + " Points" + "\nGems collected : " + spmaster.gemcount + "\nEnemies destroyed : " + spmaster.enemykill + "\n\n Total score:  " + spmaster.score; 
 }

 public virtual IEnumerator Start()
 {
  yield return new WaitForSeconds(3);
  able = true;
 }

 public virtual void Update()
 {
  if(able && Input.touchCount>0)
  Application.LoadLevel("menusp-ios");
 }

 public virtual void Main()
 {
 }
}
