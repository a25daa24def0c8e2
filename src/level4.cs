/*
 * Awake sets missile speed to 140, and Main sets spmaster.level to 4.
 */
using System;

[Serializable]
public class level4 : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        spmaster.missilespeed = 140;
    }

    public virtual void Main()
    {
        spmaster.level = 4;
    }
}
