/*
 * Plays an explosion in stages. xplo and fire start at once, a copy of xplo2 appears at this
 * object's position and rotation after 0.33 seconds, and xplo stops 0.33 seconds after that. Each
 * step skips a null reference, and fire is left playing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class cycexplosion : MonoBehaviour {
	public UnityEngine.ParticleSystem xplo;
	public UnityEngine.ParticleSystem fire;
	public UnityEngine.GameObject xplo2;
	public cycexplosion() {
		xplo = null;
		fire = null;
		xplo2 = null;
	}
	public virtual System.Collections.IEnumerator cycparts() {
		if (xplo != null)
			xplo.Play();
		if (fire != null)
			fire.Play();
		yield return new UnityEngine.WaitForSeconds((float)0.33);
		if (xplo2 != null)
			UnityEngine.Object.Instantiate(xplo2, this.transform.position, this.transform.rotation);
		yield return new UnityEngine.WaitForSeconds((float)0.33);
		if(xplo != null)
			xplo.Stop();
	}
	public virtual void Main() {
	}
}
