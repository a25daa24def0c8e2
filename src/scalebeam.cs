/*
 * Shortens p along y by 0.2 when this trigger enters a world-tagged collider and on each physics
 * step it stays there, and lengthens p by 1 on exit.
 */
using UnityEngine;

[System.Serializable]
public class scalebeam : MonoBehaviour {


public Transform p;

public void  OnTriggerEnter (Collider other){


if (other.gameObject.tag == "world")
{
// The guard reads this object's own y scale, not p's.
if (transform.localScale.y > 0.1f) 
{
Vector3 scale = p.transform.localScale;
scale.y -= 0.2f;
p.transform.localScale = scale;
}
}
}

public void  OnTriggerStay (Collider other){


if (other.gameObject.tag == "world")
{

if (transform.localScale.y > 0.1f) 
{
Vector3 scale = p.transform.localScale;
scale.y -= 0.2f;
p.transform.localScale = scale;
}
}

}



public void  OnTriggerExit (Collider other){

if (other.gameObject.tag == "world")
{
Vector3 scale = p.transform.localScale;
scale.y += 1;
p.transform.localScale = scale;
}
}
}
