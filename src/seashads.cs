/*
 * Destroys its own game object on load when mpmaster.map is Glacio, Quark or Ventosus.
 */
using UnityEngine;

[System.Serializable]
public class seashads : MonoBehaviour {

public void  Awake () {
 if (mpmaster.map == "Glacio")
{
      Destroy(this.gameObject);
}
 if (mpmaster.map == "Quark")
{
      Destroy(this.gameObject);
}
 if (mpmaster.map == "Ventosus")
{
      Destroy(this.gameObject);
}
}
}
