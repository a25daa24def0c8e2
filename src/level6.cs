/*
 * Awake hides the cursor and sets the level 6 values: heavy missile mass 1, slow speed 20,
 * helihitlimit 6, plane not destroyed. Start sets plus to 1.65.
 */
using System;
using UnityEngine;

[Serializable]
public class level6 : MonoBehaviour
{
    public virtual void Awake()
    {
        Screen.showCursor = false;
        spmaster.enemymissilemass = 1f;
        spmaster.missilespeed = 20;
        spmaster.level = 6;
        spmaster.planeisdestroyed = false;
        spmaster.helihitlimit = 6;
    }

    public virtual void Start()
    {
        mpmaster.plus = 1.65f;
    }
}
