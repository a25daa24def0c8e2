/*
 * Removes this object at load when mpmaster.mobile is true.
 */
using UnityEngine;

[System.Serializable]
public class highwater : MonoBehaviour
{
    public highwater()
    {
    }

    public virtual void Awake()
    {
        if (mpmaster.mobile)
            Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
