/*
 * Awake hides the cursor and sets missile mass 0.4, speed 40 and level 7. Start then sets
 * mpmaster.plus to 1.65.
 */
using System;
using UnityEngine;

[Serializable]
public class level7 : MonoBehaviour
{
    public virtual void Awake()
    {
        Screen.showCursor = false;
        spmaster.enemymissilemass = 0.4f;
        spmaster.missilespeed = 40;
        spmaster.level = 7;
    }

    public virtual void Start()
    {
        mpmaster.plus = 1.65f;
    }
}
