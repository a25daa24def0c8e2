/*
 * Lets the scene run for 36 seconds from Start, then loads the "scoredefeatall" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class krakendefeatcinematic : MonoBehaviour
{
    public virtual System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(36f);
        Application.LoadLevel("scoredefeatall");
    }

    public krakendefeatcinematic()
    {
    }
}
