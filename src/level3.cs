/*
 * Awake sets missile speed to 100, and Main sets spmaster.level to 3.
 */
using System;

[Serializable]
public class level3 : UnityEngine.MonoBehaviour
{
    public virtual void Awake()
    {
        spmaster.missilespeed = 100;
    }

    public virtual void Main()
    {
        spmaster.level = 3;
    }
}
