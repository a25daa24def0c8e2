/*
 * Works as a touch fire button for d-pad play. A touch in the lower-right corner of the screen
 * plays a sound and spawns a missile, and able then blocks firing until delayit runs rate seconds
 * later. mpmaster.purate halves that interval for a counted number of shots, and checkrate, polled
 * every 0.25 s, restores the base rate.
 */
using UnityEngine;

[System.Serializable]
public class shootspdpad : MonoBehaviour {

public bool able;
public void  Awake(){

mpmaster.purate = false;
if (!spmaster.dpad) Destroy (this);
// On a 1000×600 screen, a touch must have x > 860 and y < 120, with y counting up from the bottom.
limitx =  (int)(Screen.width * 0.86f);
limity =  (int)(Screen.height * 0.2f);
able = true;
rate1 = rate;
rate2 = rate1 * 0.5f;
InvokeRepeating ("checkrate", 0.25f, 0.25f);

}

public void  delayit (){
able = true;
}

public int t;
public Transform missile;
public GameObject shooty;
public float rate;
public bool joy;

public int limitx;
public int limity;

public float rate1;
public float rate2;

public int pulimit;
public int pulimitcount;

public void  checkrate (){
print("pu checkrate!");
// When pulimitcount equals pulimit, neither reset runs; with pulimit 10, the fast rate lasts until
// the 11th counted shot and the next check after it.
if (mpmaster.purate && pulimitcount < pulimit) 
{

rate = rate2;
}

if (mpmaster.purate && pulimitcount > pulimit) 
{
print("pu rate off!");

rate = rate1;
pulimitcount = 0;
mpmaster.purate = false;
}

if ( pulimitcount > pulimit) 
{

rate = rate1;
pulimitcount = 0;
mpmaster.purate = false;
}

}

public void  Update(){
Touch touch;

if (Input.touchCount == 1){
     touch = Input.GetTouch(0);
     
if (touch.position.x > limitx)
if (touch.position.y < limity)
if (able)
{
	able= false;
    	shooty.audio.Play();
          Instantiate (missile, transform.position, transform.rotation);
        Invoke("delayit", rate);
        if (mpmaster.purate) pulimitcount += 1;
        }

}

if (Input.touchCount == 2){

     touch = Input.GetTouch(0);
      if (touch.position.x > limitx)
if (touch.position.y < limity)
if (able)
{
	// The first touch to fire clears able, so two touches in the zone still give only one shot per
	// interval.
	able= false;
    	shooty.audio.Play();
          Instantiate (missile, transform.position, transform.rotation);
        Invoke("delayit", rate);
        if (mpmaster.purate) pulimitcount += 1;
        }


     touch = Input.GetTouch(1);
      if (touch.position.x > limitx)
if (touch.position.y < limity)
if (able)
{
	able= false;
    	shooty.audio.Play();
          Instantiate (missile, transform.position, transform.rotation);
        Invoke("delayit", rate);
        if (mpmaster.purate) pulimitcount += 1;
        }
        
        
        }

}

public void  Main(){
}
}
