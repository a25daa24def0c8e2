/*
 * Each frame reads the "dpad" integer from PlayerPrefs and mirrors it: 1 sets spmaster.dpad and
 * gives bg mat2, and 0 clears it and gives bg mat1.
 */
using System;
using UnityEngine;

[Serializable]
public class menuswitch : MonoBehaviour
{
    public Material mat1;

    public Material mat2;

    public GameObject bg;

    public int pp;

    public virtual void Update()
    {
        this.pp = PlayerPrefs.GetInt("dpad");
        // A missing key reads as 0, so the default is mat1 with dpad off. Any other stored value
        // leaves the last state in place.
        bool flag = this.pp == 1;
        if (flag)
        {
            spmaster.dpad = true;
            this.bg.renderer.material = this.mat2;
            print("dpad is true");
        }
        bool flag2 = this.pp == 0;
        if (flag2)
        {
            print("dpad is true");
            this.bg.renderer.material = this.mat1;
            spmaster.dpad = false;
        }
    }
}
