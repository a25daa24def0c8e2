/*
 * A camera-facing explosion sprite that scrolls its texture offset down in steps and plays a sound
 * at a random pitch; Main schedules the scroll every 0.08 s and the removal after 2 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class heliexplo : MonoBehaviour
{
    public float t;
    public Transform target;
    public GameObject te;
    public float roto;
    public GameObject cam;
    public GameObject xplo;

    public heliexplo()
    {
        t = 0.913f;
    }

    public virtual void Awake()
    {
        te.renderer.enabled = false;
        audio.pitch = Random.Range(0.6f, 1.2f);
        cam = GameObject.FindWithTag("MainCamera");
    }

    public virtual IEnumerator Start()
    {
        // Start replaces the constructor's value, so scrolling begins from 0.996.
        t = 0.996f;
        yield return new WaitForSeconds(0.25f);
        audio.Play();
        transform.LookAt(cam.transform.position);
        te.renderer.enabled = true;
    }

    public virtual void Update()
    {
        transform.LookAt(cam.transform.position);
    }

    public virtual void go()
    {
        if (!(t <= 0))
        {
            // Starting from 0.996, about 12 steps of 0.083 bring t to 0; after that, calls leave
            // the offset unchanged.
            t -= 0.083f;
            te.renderer.material.mainTextureOffset = new Vector2(0, t);
        }
    }

    public virtual void LateUpdate()
    {
    }

    public virtual void kill()
    {
        Destroy(gameObject);
    }

    public virtual void Main()
    {
        InvokeRepeating("go", 0.1f, 0.08f);
        Invoke("kill", 2);
    }
}
