/*
 * Keeps this component only when spmaster.joystick is set. In that case it shows the renderer and
 * picks the fire input name from the controller flags, which Update tests together with able.
 */
using System;
using UnityEngine;

[Serializable]
public class menutarget : MonoBehaviour
{
    public bool able;

    public string fire;

    public virtual void Awake()
    {
        bool flag = !spmaster.joystick;
        if (flag)
        {
            // Destroy(this) removes only this component; the game object and its renderer stay.
            UnityEngine.Object.Destroy(this);
        }
        else
        {
            renderer.enabled = true;
            bool flag2 = spmaster.ps3controller;
            if (flag2)
            {
                this.fire = "ps3fire";
            }
            // The xbox check runs second, so when both controller flags are set, fire ends up as
            // "xbox360fire". With neither set, fire keeps its Inspector value.
            bool flag3 = spmaster.xbox360controller;
            if (flag3)
            {
                this.fire = "xbox360fire";
            }
        }
    }

    public virtual void Update()
    {
        bool flag = Input.GetButton(this.fire) && this.able;
        if (flag)
        {
        }
    }
}
