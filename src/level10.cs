/*
 * Awake sets the level 10 values: hidden cursor, enemy missile mass 0.4, missile speed 40,
 * mpmaster.plus 1.35, and plane-destroyed flag cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class level10 : MonoBehaviour
{
    public virtual void Awake()
    {
        Screen.showCursor = false;
        spmaster.enemymissilemass = 0.4f;
        spmaster.missilespeed = 40;
        mpmaster.plus = 1.35f;
        spmaster.level = 10;
        spmaster.planeisdestroyed = false;
    }
}
