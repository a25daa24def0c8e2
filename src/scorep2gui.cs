/*
 * Copies mpmaster.p2score into the attached GUIText, refreshing every 0.3 seconds once Main runs.
 */
using UnityEngine;

[System.Serializable]
public class scorep2gui : MonoBehaviour
{

    public virtual void score()
    {
        guiText.text = string.Empty + mpmaster.p2score;
    }
    public virtual void Main()
    {

        InvokeRepeating("score",0.3f,0.3f);
    }
}
