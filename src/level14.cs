/*
 * Awake clears the plane-destroyed flag, hides the cursor and sets mass 0.4, speed 40 and level
 * 14. Start then sets mpmaster.plus to 1.65.
 */
using System;
using UnityEngine;

[Serializable]
public class level14 : MonoBehaviour
{
    public virtual void Awake()
    {
        spmaster.planeisdestroyed = false;
        Screen.showCursor = false;
        spmaster.enemymissilemass = 0.4f;
        spmaster.missilespeed = 40;
        spmaster.level = 14;
    }

    public virtual void Start()
    {
        mpmaster.plus = 1.65f;
    }
}
