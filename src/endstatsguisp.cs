/*
 * Builds the end-of-level stats text when the object awakes, adding the level's bonus points to
 * the shared spmaster.score, and sets able three seconds after Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class endstatsguisp : MonoBehaviour {

public	int levelscore;
public	bool able;
public	string nextscene;
public	string stats;

public virtual void  Awake (){
	print (" level is " + spmaster.level);
	Screen.showCursor = true;
	if (mpmaster.web) transform.position = new Vector3(0.5f, 0.55f, 0);
	// Each gem is worth 250, each kill 500 and each boss 1500; 3 gems, 4 kills and 1 boss add
	// 4250.
	spmaster.score += 0 + spmaster.gemcount * 250 + spmaster.enemykill * 500 + spmaster.bosskills * 1500;
	stats = "Time bonus:  " + 0 + " Points" + "\nGems collected : " + spmaster.gemcount + "\nEnemies destroyed : " + spmaster.enemykill;
	if ((spmaster.level != 12) && (spmaster.level != 15)) stats = stats + "\nBoss Kills : " + spmaster.bosskills + "\n\n Total score:  " + spmaster.score;
	if (spmaster.level == 12) stats = stats + "\n\n Total score:  " + spmaster.score;
	if (spmaster.level == 15) stats = stats + "\n\n Total score:  " + spmaster.score;
	guiText.text = stats;
}

public virtual  System.Collections.IEnumerator  Start (){
	yield return new WaitForSeconds(3);
	able = true;
}
}
