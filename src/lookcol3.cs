/*
 * A trigger that calls south on the linked robolook when an object tagged "Player" enters.
 */
using System;
using UnityEngine;

[Serializable]
public class lookcol3 : MonoBehaviour
{
    public robolook robolook;

    public virtual void OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "Player";
        if (flag)
        {
            this.robolook.south();
        }
    }

    /// <summary>
    /// South is called again on every physics step while the player stays inside, not only on
    /// entry.
    /// </summary>
    public virtual void OnTriggerStay(Collider other)
    {
        bool flag = other.gameObject.tag == "Player";
        if (flag)
        {
            this.robolook.south();
        }
    }
}
