/*
 * Keeps a rigidbody ship near 150 units above whatever lies below it. A downward ray measures the
 * gap. Above 150 a force pushes down unless a mine trigger blocks it, below 150 a force pushes up
 * while y < 200, and y is always clamped to 85–250.
 */
using UnityEngine;

[System.Serializable]
public class shipupdown : MonoBehaviour {

public float dist;
public bool isblocked = false;
public void  Update () {

RaycastHit hit;
hit = new RaycastHit();
// When the ray misses, dist keeps its last value; at exactly 150 neither force applies.
if (Physics.Raycast(transform.position, -Vector3.up, out hit))
    dist = hit.distance;
if (dist > 150 && !isblocked)
    rigidbody.AddForce(0,-20,0);
if (dist < 150)
if (transform.position.y <200)
{
    print ("up");
    rigidbody.AddForce(0,20,0);
}
transform.position = new Vector3(transform.position.x, Mathf.Clamp (transform.position.y,85,250), transform.position.z);
}


public void  OnTriggerStay(Collider other) {
if(other.gameObject.tag == "mine") isblocked = true;
if(other.gameObject.tag == "up")
if (transform.position.y < 200)
{
rigidbody.AddRelativeForce(0,22,0);
}
}

public void  OnTriggerExit(Collider other) {
if(other.gameObject.tag == "mine") isblocked = false;
}
}
