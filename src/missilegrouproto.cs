/*
 * On Awake finds the object named "pf-fish sp" and copies its world y rotation onto this object,
 * leaving x and z unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class missilegrouproto : MonoBehaviour
{
    public GameObject roto;

    public virtual void Awake()
    {
        roto = GameObject.Find("pf-fish sp");
        float rotoy = roto.transform.eulerAngles.y;
        Vector3 eulerAngles = base.transform.eulerAngles;
        float y = rotoy;
        eulerAngles.y = y;
        base.transform.eulerAngles = eulerAngles;
    }
}
