/*
 * Works the same as the enemy relay, for planegoround2: when an object tagged enemy2 enters this
 * trigger, way is called on otherscript.
 */
using System;

[Serializable]
public class planeway2 : UnityEngine.MonoBehaviour
{
    public planegoround2 otherscript;

    public planeway2()
    {
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "enemy2")
            this.otherscript.way();
    }

    public virtual void Main()
    {
    }
}
