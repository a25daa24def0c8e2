/*
 * Destroys its own game object on Awake unless mpmaster.mobile is set.
 */
using System;
using UnityEngine;

[Serializable]
public class lowwater : MonoBehaviour
{
    public virtual void Awake()
    {
        bool flag = !mpmaster.mobile;
        if (flag)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
