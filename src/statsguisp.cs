/*
 * Shows the single-player mission summary: on wake it turns the shared timer into remaining
 * seconds, adds time, gem, kill and boss bonuses to the shared score and writes the breakdown to
 * the GUI text. donext plays the camera sound, waits a second, hides the cursor and loads the next
 * scene for the current level.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class statsguisp : MonoBehaviour
{
 public int levelscore;
 public bool able;
 public bool once;
 public string[] nextscene;
 public string stats;
 public GameObject cam;
 public int bonus;

 public virtual void Awake()
 {
  bool iffial = true;
  // bonus is otherwise 0, so boss kills score only on level 14, at 1500 × 10 = 15000 each.
  if(spmaster.level==14)
  bonus = 10;
  if(!spmaster.joystick)
  Screen.showCursor = true;
  print("mission success");
  if(mpmaster.web==iffial)
  {
  }
  print("level is"+spmaster.level);
  spmaster.timer = 302 - spmaster.timer;
  spmaster.score = (int)(spmaster.score + (spmaster.timer*100 + (spmaster.gemcount*250) + (spmaster.enemykill*500) + (spmaster.bosskills*1500 * bonus)));
  stats = "Time bonus:  " + (spmaster.timer*100) + " Points" + "\nGems collected : " + spmaster.gemcount + "\nEnemies destroyed : " + spmaster.enemykill;
  // Levels 12 and 15 drop the boss-kill line and show only the total.
  if(spmaster.level!=12 && spmaster.level!=15)
  stats+="\nBoss Kills : " + spmaster.bosskills + "\n\n Total score:  " + spmaster.score; 
  if(spmaster.level==12 || spmaster.level==15)
  stats+="\n\n Total score:  " + spmaster.score; 
  guiText.text = stats;
 }

 public virtual IEnumerator Start()
 {
  yield return new WaitForSeconds(3);
  able = true;
 }

 public virtual IEnumerator donext()
 {
  cam.audio.Play();
  yield return new WaitForSeconds(1);
  Screen.showCursor = false;
  print("do next");
  once = true;
  // A level with no entry here, such as 15, loads nothing.
  if(spmaster.level==9)
  Application.LoadLevel("skybattleslevel8");
  if(spmaster.level==8)
  Application.LoadLevel("skybattleslevel10");
  if(spmaster.level==10)
  Application.LoadLevel("skybattleslevel2");
  if(spmaster.level==2)
  Application.LoadLevel("skybattleslevel10");
  if(spmaster.level==6)
  Application.LoadLevel("skybattleslevel7");
  if(spmaster.level==7)
  Application.LoadLevel("skybattleslevel6");
  if(spmaster.level==11)
  Application.LoadLevel("skybattleslevel11");
  if(spmaster.level==12)
  Application.LoadLevel("skybattleslevel2");
  if(spmaster.level==14)
  Application.LoadLevel("skybattleslevel4");
 }

 public virtual void Update()
 {
 }

 public virtual void Main()
 {
 }
}
