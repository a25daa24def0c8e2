/*
 * Each physics step pushes the missile forward and slightly upward. On impact it spawns an
 * explosion and destroys itself, and a craft it hits is moved back to the object named Spawn.
 */
using UnityEngine;

[System.Serializable]
public class MissileTrajectory : MonoBehaviour {

    public GameObject explosion;

public void OnCollisionEnter(Collision collision){ 
// An impact is handled only while some object tagged SpaceCraft exists in the scene.
if (GameObject.FindWithTag("SpaceCraft")){
if(collision.gameObject.tag == "Untagged" ||collision.gameObject.tag == "SpaceCraft"){
if(collision.gameObject.tag != "Missile"){
ContactPoint contact = collision.contacts[0];
Instantiate(explosion, contact.point + contact.normal*5, Quaternion.identity);
if(collision.gameObject.tag == "SpaceCraft"){
Instantiate(explosion, contact.point + contact.normal*5, Camera.main.transform.rotation);
collision.gameObject.transform.position = GameObject.Find("Spawn").transform.position;
}

Destroy(gameObject);

}
}
}
}

public void FixedUpdate() {
if(GameObject.FindWithTag("Missile"))
rigidbody.AddForce(transform.TransformDirection(Vector3.forward + new Vector3(0,0.1f,0))*720); 


}
}
