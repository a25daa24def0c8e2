/*
 * Whenever the player enters or stays in this trigger, records its zone number in the shared zone
 * setting.
 */
using UnityEngine;

[System.Serializable]
public class zone : MonoBehaviour {
public int zoneNumber;
public void OnTriggerStay(Collider other){
if(other.gameObject.tag == "Player"){
spmaster.zone = zoneNumber;
}
}
public void OnTriggerEnter(Collider other){
if(other.gameObject.tag == "Player"){
spmaster.zone = zoneNumber;

}

}



}
