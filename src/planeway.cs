/*
 * Forwards a trigger hit to otherscript: when an object tagged enemy enters, it calls way on the
 * linked planegoround.
 */
using System;

[Serializable]
public class planeway : UnityEngine.MonoBehaviour
{
    public planegoround otherscript;

    public planeway()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "enemy")
            this.otherscript.way();
    }

    public virtual void Main()
    {
    }
}
