/*
 * Sets the named animation's playback speed on wake, then plays the default animation after delay
 * seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tubeplanespeeddelay : MonoBehaviour {

public string animationname;
public float speedy;
public float delay;
public void Awake () {
animation[animationname].speed = speedy;
	
	}
	
	public IEnumerator Start () {
	yield return new WaitForSeconds(delay);
	animation.Play();
	}
}
