/*
 * When mpmaster.mobile is set, Awake sets the material's _Color to thecolor. Reading
 * renderer.material gives this object its own material instance.
 */
using System;
using UnityEngine;

[Serializable]
public class maincolor : MonoBehaviour
{
    public Color thecolor;

    public virtual void Awake()
    {
        bool flag = mpmaster.mobile;
        if (flag)
        {
            renderer.material.SetColor("_Color", this.thecolor);
        }
    }
}
