/*
 * Fires the missile prefab from this object's position when a touch lands in the lower-right
 * corner of the screen while the shared cluster power-up flag is on, with a cooldown between
 * shots. Awake sets the corner bounds and readies firing. Update checks the first touch, or both
 * touches when two fingers are down. Each accepted touch clears able and schedules delayit after
 * rate seconds to set it again. Both checks in the two-touch branch share able, so only one shot
 * fires per cooldown.
 */
using System;
using UnityEngine;
[System.Serializable]
public class shootspdpadcluster : MonoBehaviour {
    public bool able = false;
    public Transform missile = null;
    public GameObject shooty = null;
    public int t = 0;
    public float rate = 0f;
    public bool joy = false;
    public int limitx = 0;
    public int limity = 0;
    public float rate1 = 0f;
    public float rate2 = 0f;
    public int pulimit = 0;
    public int pulimitcount = 0;
    public void Awake() {
    // Clears a shared multiplayer flag before the dpad check, so this happens even when the
    // component removes itself.
    mpmaster.purate= false;
        if(! spmaster.dpad) {
            // Unity runs Destroy at the end of the frame, so the rest of Awake still runs.
            UnityEngine.Object.Destroy(this);
        }

        // Example: on a 1000x600 screen, limitx is 860 and limity is 120, so only touches with x >
        // 860 and y < 120 fire. Touch y counts up from the bottom.
        limitx = (int)(Screen.width*.86f);
        limity = (int)(Screen.height*.2f);
        
        able= true;
        // Example: a rate of 0.4 gives rate1 0.4 and rate2 0.2. The cooldown in Update uses rate
        // itself.
        rate1 = rate;
        rate2 = ((float)(rate1 * .5f));
    }

    public void delayit() {
        able = true;
    }

    public void Update() {
        if(Input.touchCount == 1) {
            Touch theTouch = Input.GetTouch(0);

            if(theTouch.position.x >  limitx) {
            if(theTouch.position.y < limity) {
            if(mpmaster.pucluster) {
            if(able) {
                        // able is cleared before Invoke, so later frames within the cooldown skip
                        // firing.
                        this.able= false;
                        shooty.audio.Play();
                        
                            Instantiate(missile, this.transform.position, this.transform.rotation);
                        Invoke("delayit", rate);
            }}}}
        }
        
        if(Input.touchCount == 2) {
            Touch t1 = Input.GetTouch(0);

            if (t1.position.x > limitx) {
                if (t1.position.y < limity) {
                    if (mpmaster.pucluster) {
                        if(able) {
                            this.able= false;
                            shooty.audio.Play();
                            
                                Instantiate(missile, this.transform.position, this.transform.rotation);
                            Invoke("delayit", rate);
                        }
                    }
                }
            }
            
                // Reuses t1 for the second finger; if the first finger already fired, able is
                // false and this check does nothing.
                t1 = Input.GetTouch(1);

                if (t1.position.x > limitx) {
                    if (t1.position.y < limity) {
                        if (mpmaster.pucluster) {
                            if(able) {
                                this.able= false;
                                shooty.audio.Play();
                                
                                    Instantiate(missile, this.transform.position, this.transform.rotation);
                                Invoke("delayit", rate);
                            }
                        }
                    }
                }
            
        }
    }
}
