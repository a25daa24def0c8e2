/*
 * After Main schedules it, check runs every second and destroys this object if it is tagged
 * enemyplane and the game has not started.
 */
using UnityEngine;

[System.Serializable]
public class leftgame : MonoBehaviour {

public void Start(){
if(gameObject.tag == "Player")
CancelInvoke();

}
public void check() {
print("check");
if(!mpmaster.gamestart && gameObject.tag == "enemyplane")
Destroy(gameObject);
}

	public void Main(){
	
	
	
		// execute function 
InvokeRepeating("check",1,1);
	}
}
