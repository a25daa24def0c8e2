/*
 * Sets missile speed 90 and level 11 in Awake, then sets mpmaster.plus to 1.45 later, in Start.
 */
using System;

[Serializable]
public class level11 : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        spmaster.missilespeed = 90;
        spmaster.level = 11;
    }

    public virtual void Start()
    {
        mpmaster.plus = 1.45f;
    }
}
