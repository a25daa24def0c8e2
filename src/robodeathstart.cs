/*
 * Awake moves this object to a fixed world position, replacing wherever the scene placed it.
 */
using System;

[Serializable]
public class robodeathstart : UnityEngine.MonoBehaviour
{
    public robodeathstart()
    {
    }

    public virtual void Awake()
    {
        ((UnityEngine.Component)this).transform.position = new UnityEngine.Vector3(-69.69f, -163.52f, -65.39f);
    }

    public virtual void Main()
    {
    }
}
