/*
 * Swaps the main camera's skybox material at scene start according to the map name in
 * mpmaster.map.
 */
using UnityEngine;

[System.Serializable]
public class skybox : MonoBehaviour
{


public Material skymat1;

public Material skymat2;

public Material skymat3;
  
  
    public virtual void Awake()
    {
        // Needs a Skybox component on the main camera; map names other than Glacio and Nato leave
        // the current material in place.
        if (mpmaster.map == "Glacio")
        {
            ((Skybox) Camera.main.GetComponent(typeof(Skybox))).material = skymat1;
        }


        if (mpmaster.map == "Nato")
        {
            ((Skybox) Camera.main.GetComponent(typeof(Skybox))).material = skymat2;
        }

        if (mpmaster.map == "Quark")
        {
        }


        if (mpmaster.map == "Ventosus")
        {
        }
    }
    public virtual void Main()
    {
    }
}
