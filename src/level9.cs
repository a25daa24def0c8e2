/*
 * Awake hides the cursor and sets mass 0.2, speed 40 and level 9, and clears levelend. Start then
 * sets mpmaster.plus to 1.45.
 */
using System;
using UnityEngine;

[Serializable]
public class level9 : MonoBehaviour
{
    public virtual void Awake()
    {
        Screen.showCursor = false;
        spmaster.enemymissilemass = 0.2f;
        spmaster.missilespeed = 40;
        spmaster.level = 9;
        spmaster.levelend = false;
    }

    public virtual void Start()
    {
        mpmaster.plus = 1.45f;
    }
}
