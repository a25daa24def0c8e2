/*
 * Keeps a once flag and a reference to a mine object; the mine coroutine logs a message and clears
 * once after two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class botmine : MonoBehaviour {
	public bool once;
	public UnityEngine.GameObject themine;
	public botmine() {
		themine = null;
	}
	public virtual System.Collections.IEnumerator mine() {
		UnityEngine.MonoBehaviour.print("mine");
		yield return new UnityEngine.WaitForSeconds(( 2 ));
		once = false;
	}
	public virtual void Main() {
	}
}
