/*
 * Awake hides the cursor and sets a light enemy missile mass of 0.1, speed 40 and level 15, clears
 * the plane-destroyed flag and resets gemcount to 0. Start sets mpmaster.plus to 1.45.
 */
using System;
using UnityEngine;

[Serializable]
public class level15 : MonoBehaviour
{
    public GameObject waterhi;

    public GameObject waterlo;

    public virtual void Awake()
    {
        Screen.showCursor = false;
        spmaster.enemymissilemass = 0.1f;
        spmaster.missilespeed = 40;
        spmaster.level = 15;
        spmaster.planeisdestroyed = false;
        spmaster.gemcount = 0;
    }

    public virtual void Start()
    {
        mpmaster.plus = 1.45f;
    }
}
