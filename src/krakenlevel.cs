/*
 * A trigger portal. When an object tagged "Player" enters, it destroys that object, swaps this
 * object's material, plays its sound and loads "skybattleslevel14" one second later.
 */
using System;
using UnityEngine;

[Serializable]
public class krakenlevel : MonoBehaviour
{
    public bool able;

    public bool once;

    public string level;

    public float xx;

    public float os;

    public Material mat;

    public krakenlevel()
    {
        this.xx = 0.475f;
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
        this.able = true;
    }

    /// <summary>
    /// The material swap and the sound happen at once, and the scene is replaced only after the
    /// one-second wait.
    /// </summary>
    public virtual System.Collections.IEnumerator loady()
    {
        renderer.material = this.mat;
        audio.Play();
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(this.level);
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "Player";
        if (flag)
        {
            // Setting level here overwrites any value given in the Inspector on every entry.
            this.level = "skybattleslevel14";
            // The player object is destroyed before the load coroutine starts, so it is already
            // gone during the wait.
            UnityEngine.Object.Destroy(other.gameObject);
            this.StartCoroutine(this.loady());
        }
    }
}
