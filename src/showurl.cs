/*
 * Shows a fixed label on the attached GUIText for three seconds, then mirrors mpmaster.check every
 * frame; it also records the page URL each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class showurl : MonoBehaviour
{

    public IEnumerator Start()
    {

        guiText.text = "v8";

        yield return new WaitForSeconds(3);

        // Until this flag is set, Update leaves the startup label in place.
        able = true;
    }

    public string urladdress;

    public bool able;

    public virtual void Update()
    {



        urladdress = Application.absoluteURL;

        if (able)
        {
            guiText.text = mpmaster.check;
        }
    }
    public virtual void Main()
    {
    }
}
