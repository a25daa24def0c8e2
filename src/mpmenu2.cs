using UnityEngine;
using System.Collections;

/// <summary>
/// Multiplayer counterpart of kbmousesingleplayer2: mouse and keyboard are called from outside
/// OnGUI (selmousemp, selkeybmp, selcontrollerb) and it ends in the multiplayer level.
/// </summary>
[System.Serializable]
public class mpmenu2 : MonoBehaviour
{
    public bool once;

    public virtual void mouse()
    {
        mpmaster.mouse = true;
        mpmaster.keyboard = false;
        StartCoroutine(loady());
    }

    public virtual void keyboard()
    {
        mpmaster.mouse = false;
        mpmaster.keyboard = true;
        StartCoroutine(loady());
    }

    /// <summary>
    /// The one-second wait lets the sound play, and once blocks a second load.
    /// </summary>
    public virtual IEnumerator loady()
    {
        audio.Play();
        yield return new WaitForSeconds(1f);
        if (!once)
        {
            once = true;
            Application.LoadLevel("skybattles-mp1");
        }
    }
}
