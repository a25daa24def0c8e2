/*
 * Switches root onto a random route. When an enemybot-tagged collider enters while
 * spmaster.bosshits is below 6, it waits four seconds, plays one of the two clips in paths, and
 * re-arms three seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class changepath : MonoBehaviour {
	public int randy;
	public string[] paths;
	public UnityEngine.GameObject root;
	public bool able;
	public changepath() {
		root = null;
		able = false;
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other){
		UnityEngine.MonoBehaviour.print("change path");
		// able stops overlapping changes; the print runs on every entry, including entries that
		// are ignored.
		if (spmaster.bosshits < 6 && other.gameObject.tag == "enemybot" && able == false) {
			able = true;
			StartCoroutine_Auto(change());
		}
	}
	public virtual System.Collections.IEnumerator change() {
		yield return new UnityEngine.WaitForSeconds(( 4 ));
		UnityEngine.MonoBehaviour.print("path");
		// Range(0, 100) returns 0 to 99, so 51 to 99 pick paths[0] and 0 to 50 pick paths[1],
		// which slightly favours the second clip.
		randy = UnityEngine.Random.Range(0, 100);
		if (randy > 50)
			root.animation.Play(paths[0]);
		else
			root.animation.Play(paths[1]);
		yield return new UnityEngine.WaitForSeconds(( 3 ));
		able = false;
	}
	public virtual void Main() {
	}
}
