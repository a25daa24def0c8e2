/*
 * A trigger that calls west on the linked robolook when an object tagged "Player" enters.
 */
using System;
using UnityEngine;

[Serializable]
public class lookcol2 : MonoBehaviour
{
    public robolook robolook;

    public virtual void OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "Player";
        if (flag)
        {
            this.robolook.west();
        }
    }

    /// <summary>
    /// West is called again on every physics step while the player stays inside, not only on entry.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        bool flag = other.gameObject.tag == "Player";
        if (flag)
        {
            this.robolook.west();
        }
    }
}
