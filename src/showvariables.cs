/*
 * Mirrors spmaster.testcirc into the attached GUIText on every frame.
 */
using UnityEngine;

[System.Serializable]
public class showvariables : MonoBehaviour
{

    public virtual void Update()
    {
        guiText.text = spmaster.testcirc;
    }
    public virtual void Main()
    {
    }
}
