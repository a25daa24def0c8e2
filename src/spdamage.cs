/*
 * Tracks the player plane's health as the x scale of the dam transform, which climbs toward 0 as
 * damage builds; repair never takes it below -0.589. Laser contact and enemy missiles push it up,
 * and each hit plays a sound and shakes the camera. Enemy bots, mines and the floor drop it
 * straight to 0. At 0, destro sets the shared plane-destroyed flag, hides the plane, spawns an
 * explosion, fades out and loads the score scene after six seconds. The end flag stops further
 * damage once destruction starts.
 */
using System.Collections.Generic;
using System;
using System.Collections;
using System.Diagnostics;
using UnityEngine;
[System.Serializable]
public class spdamage : MonoBehaviour {
    public Transform dam = null;
    public Transform xplo = null;
    /// <summary>
    /// once guards the explosion and plane hiding in destro and once2 guards the fade, so repeated
    /// destro runs don't repeat them.
    /// </summary>
    public bool once = false;
    public bool once2 = false;
    public GameObject plane = null;
    public GameObject planeviz = null;
    public GameObject cam = null;
    public GameObject fade = null;
    public string taggy = null;
    /// <summary>
    /// Camera follower whose shake coroutine is started on each hit.
    /// </summary>
    public SmoothFollow2 shakecam = null;
    /// <summary>
    /// Set by destro; both trigger handlers ignore contacts once it is true.
    /// </summary>
    public bool end = false;
    public spdamage() {
    }

    public void Awake() {
        // Found by tag at load; destro disables this plane's collider and the vizplane's renderer.
        this.plane = GameObject.FindWithTag("Player");
        this.planeviz = GameObject.FindWithTag("vizplane");
    }

    public void repair() {
        // On level 14 a repair restores the bar fully. Elsewhere it takes 0.3 off the x scale:
        // -0.1 becomes -0.4, while -0.4 would become -0.7 and is clamped to -0.589.
        if(spmaster.level == 14) {
            float scalex;
            scalex = (float)(-0.589f);
            Vector3 t;
            t = dam.localScale;
            t.x = (float)scalex;
            dam.localScale = t;
        } else {
            float scalex_1;
            scalex_1 = (float)((float)(dam.localScale.x - 0.3f));
            Vector3 t_1;
            t_1 = dam.localScale;
            t_1.x = (float)scalex_1;
            dam.localScale = t_1;
            if(dam.localScale.x < -0.589f) {
                float scalex_2;
                scalex_2 = (float)(-0.589f);
                Vector3 t_2;
                t_2 = dam.localScale;
                t_2.x = (float)scalex_2;
                dam.localScale = t_2;
            }
        }
    }

    /// <summary>
    /// Damage grows by 0.5 per second for as long as a laser stays in contact, until it reaches 0
    /// and the plane is destroyed.
    /// </summary>
    public void OnTriggerStay(Collider other) {
        taggy = other.gameObject.tag;
        if(taggy == "laser" && end == false) {
            UnityEngine.Debug.Log(" laser  hit");
            float scalex;
            // Scaled by deltaTime so the rise per second does not depend on frame rate.
            scalex = (float)(dam.localScale.x + (float)(.5f * Time.deltaTime));
            Vector3 t;
            t = dam.localScale;
            t.x = (float)scalex;
            dam.localScale = t;
            this.shake();
            // destro sets end before its first wait, so on the next frame the end check above
            // fails and only one destro starts from here.
            if(dam.localScale.x >= 0) {
                StartCoroutine(this.destro());
            }
        }
    }

    public void OnTriggerEnter(Collider other) {
        if(end == false) {
            taggy = other.gameObject.tag;
            if(taggy == "laser") {
                UnityEngine.Debug.Log(" laser  hit");
                float scalex;
                // On first contact a laser adds one frame's worth at 1 per second, for example
                // 0.0167 at 60 fps; after that OnTriggerStay continues at half that rate.
                scalex = (float)(dam.localScale.x + (float)(1 * Time.deltaTime));
                Vector3 t;
                t = dam.localScale;
                t.x = (float)scalex;
                dam.localScale = t;
                this.shake();
            }

            if(taggy == "enemymissile") {
                UnityEngine.Debug.Log(" enemymissile  hit");
                // Enemy missiles add a fixed step. From -0.589, a step of 0.04 reaches 0 in 15
                // hits, while level 14's 0.02 takes 30 hits.
                if(spmaster.level == 14) {
                    float scalex_1;
                    scalex_1 = (float)((float)(dam.localScale.x + 0.02f));
                    Vector3 t_1;
                    t_1 = dam.localScale;
                    t_1.x = (float)scalex_1;
                    dam.localScale = t_1;
                    this.shake();
                } else {
                    float scalex_2;
                    scalex_2 = (float)((float)(dam.localScale.x + 0.04f));
                    Vector3 t_2;
                    t_2 = dam.localScale;
                    t_2.x = (float)scalex_2;
                    dam.localScale = t_2;
                    this.shake();
                }
            }

            // Clamps any overshoot to exactly 0 before destruction. This check runs for every tag,
            // not just the damaging ones.
            if(dam.localScale.x >= 0) {
                int scalex_3;
                scalex_3 = (int)(0);
                Vector3 t_3;
                t_3 = dam.localScale;
                t_3.x = (float)scalex_3;
                dam.localScale = t_3;
                StartCoroutine(this.destro());
            }

            // Hitting an enemy bot, a mine or the floor destroys the plane at once, whatever its
            // health.
            if(((taggy == "enemybot") || (taggy == "mine")) || (taggy == "floor")) {
                int scalex_4;
                scalex_4 = (int)(0);
                Vector3 t_4;
                t_4 = dam.localScale;
                t_4.x = (float)scalex_4;
                dam.localScale = t_4;
                StartCoroutine(this.destro());
            }
        }
    }

    public void shake() {
        this.audio.Play();
        StartCoroutine(shakecam.shake());
    }

    /// <summary>
    /// Zeroes the bar and sets both end and the shared flag before the first wait, so hits from the
    /// same frame onward are ignored. Drag 22 slows the body.
    /// </summary>
    public IEnumerator destro() {
        UnityEngine.Debug.Log(" plane destoyed - spdamage");
        int scalex;
        scalex = (int)(0);
        Vector3 t;
        t = dam.localScale;
        t.x = (float)scalex;
        dam.localScale = t;
        spmaster.planeisdestroyed = true;
        end = true;
        this.rigidbody.drag= 22;
        if(once== false) {
            once= true;
            plane.collider.enabled= false;
            planeviz.renderer.enabled= false;
            UnityEngine.Object.Instantiate(xplo, this.transform.position, this.transform.rotation);
        }

        // The fade starts 4 seconds in, and the score scene loads 2 seconds after that.
        yield return new WaitForSeconds(4);
        if(once2== false) {
            fade.renderer.enabled= true;
            fade.animation.Play();
            once2= true;
        }

        yield return new WaitForSeconds(2);
        UnityEngine.Application.LoadLevel("scoreend");
    }
}
