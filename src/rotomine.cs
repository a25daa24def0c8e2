/*
 * Spins the object about local z at tt degrees per second, with rr holding the angle. changedir
 * reverses the spin, and reseter sets able after 0.25 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rotomine : MonoBehaviour {



public float rr = 1.000f;
public float tt;
public float nn;

public bool able;

public void  Update (){
rr += tt * Time.deltaTime;
Vector3 angles = transform.localEulerAngles;
angles.z = rr;
transform.localEulerAngles = angles;
}

public void  changedir (){
tt *= -1;
}

public IEnumerator  reseter (){
yield return new WaitForSeconds(0.25f);
able = true;
}
public void  Main (){
}
}
