/*
 * Awake sets missile mass and speed. Start waits two frames before setting bosshits to 55 and plus
 * to 1.35, overriding anything written to them in those frames. Main sets level 2.
 */
using System;
using UnityEngine;

[Serializable]
public class level2 : MonoBehaviour
{
    public virtual void Awake()
    {
        spmaster.enemymissilemass = 0.8f;
        spmaster.missilespeed = 50;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        yield return null;
        yield return null;
        spmaster.bosshits = 55;
        mpmaster.plus = 1.35f;
    }

    public virtual void Main()
    {
        spmaster.level = 2;
    }
}
