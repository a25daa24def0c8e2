/*
 * Plays a camera-facing explosion sprite. Awake hides the sprite, randomises the sound pitch and
 * finds the main camera. goexplo arms the effect, waits a quarter second, plays the sound, shows
 * the sprite and destroys the object two seconds later. While the effect is armed, Update turns it
 * toward the camera every frame and scrolls the texture to animate it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class textureexplo : MonoBehaviour
{

    public float t = 0.913f;

    public Transform target;

    public GameObject te;

    public float roto;

    public GameObject cam;

    public GameObject xplo;

    public bool able;

    public IEnumerator goexplo()
    {
        print(" explo airship hit");

        able = true;
        // Reset near the top of the texture; at 0.083 per frame, the offset reaches about zero
        // after 12 frames and then stops.
        t = 0.996f;



        yield return new WaitForSeconds(0.25f);// wait for collision

        audio.Play();

        transform.LookAt(cam.transform.position);

        te.renderer.enabled = true;

        // Destroys this whole object two seconds after the sprite appears, by the method name
        // kill.
        Invoke("kill",2f);
    }

    public virtual void Awake()
    {
        te.renderer.enabled = false;

        // A random pitch between 0.6 and 1.2 keeps repeated explosions from sounding identical.
        audio.pitch = Random.Range(0.6f, 1.2f);

        cam = GameObject.FindWithTag("MainCamera");
    }



    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (able == true)
        {
            transform.LookAt(cam.transform.position);

            if (t > 0)
            {
                t -= 0.083f;

                te.renderer.material.mainTextureOffset = new Vector2(0f, t);
            }
        }
    }

    /// <summary>
    /// Advances one animation step per call, the same step Update takes each armed frame.
    /// </summary>
    public virtual void go()
    {
        if (t > 0)
        {
            t -= 0.083f;

            te.renderer.material.mainTextureOffset = new Vector2(0f, t);
        }
    }

    public virtual void kill()
    {
        Destroy(gameObject);
    }
    public virtual void Main()
    {
    }
}
