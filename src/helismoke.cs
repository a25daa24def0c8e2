/*
 * Starts this object's sound and particle emission; heli1 calls smoke once it has taken two hits.
 */
using UnityEngine;

[System.Serializable]
public class helismoke : MonoBehaviour
{
    public helismoke()
    {
    }

    public virtual void smoke()
    {
        audio.Play();
        particleEmitter.emit = true;
    }

    public virtual void Main()
    {
    }
}
