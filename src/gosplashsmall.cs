/*
 * Plays a one-shot splash: a sound, an alpha step from 0.2 to 0.5 over two frames, its animation
 * at a fixed height, then a frame-by-frame fade shared with splashradial2, after which the object
 * destroys itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class gosplashsmall : MonoBehaviour
{
    public GameObject splashradial2;
    public bool able;
    public float i;

    public virtual void Awake()
    {
        transform.eulerAngles = new Vector3(90, 0, 0);
    }

    public virtual IEnumerator Start()
    {
        audio.Play();
        Color start = renderer.material.color;
        start.a = 0.2f;
        renderer.material.color = start;
        yield return null;
        yield return null;
        Color half = renderer.material.color;
        half.a = 0.5f;
        renderer.material.color = half;
        animation.Rewind();
        animation.Play();
        Vector3 pos = transform.position;
        // The height is fixed while x and z are kept, so the splash always sits at the same level.
        pos.y = -104.5f;
        transform.position = pos;
        // Alpha jumps back to 1 and falls by 0.005 each frame, so the fade runs about 200 frames
        // before the seven-second wait starts.
        i = 1;
        while (i > 0)
        {
            yield return null;
            Color col = renderer.material.color;
            col.a = i;
            renderer.material.color = col;
            Color radial = splashradial2.renderer.material.color;
            radial.a = i;
            splashradial2.renderer.material.color = radial;
            i -= 0.005f;
        }
        yield return new WaitForSeconds(7);

        Destroy(gameObject);
    }

    public virtual void reset()
    {
        able = false;
    }

    public virtual void Main()
    {
    }
}
