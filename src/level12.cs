/*
 * Awake hides the cursor and sets the level 12 values: missile mass 0.4, speed 40, plane not
 * destroyed. mpmaster.plus is left as it was.
 */
using System;
using UnityEngine;

[Serializable]
public class level12 : MonoBehaviour
{
    public GameObject waterhi;

    public GameObject waterlo;

    public virtual void Awake()
    {
        Screen.showCursor = false;
        spmaster.enemymissilemass = 0.4f;
        spmaster.missilespeed = 40;
        spmaster.level = 12;
        spmaster.planeisdestroyed = false;
    }
}
