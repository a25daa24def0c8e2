/*
 * Moves this object toward the go transform every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class jlerp : MonoBehaviour
{
    public Transform go;

    public float xx;

    public float yy;

    public Transform myt;

    public virtual void Awake()
    {
        myt = transform;
    }

    public virtual void Update()
    {
        // Lerp clamps Time.time to 1, so from one second of play on, the object is placed on go
        // each frame.
        transform.position = Vector3.Lerp(transform.position, go.transform.position, Time.time);
    }
}
