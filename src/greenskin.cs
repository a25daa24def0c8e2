/*
 * A pickup that, once armed, gives skin 3 to whichever plane mpmaster.chooseplane selects. It
 * stores the value both in mpmaster and in PlayerPrefs, so the skin persists between sessions.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class greenskin : MonoBehaviour
{
    public bool able;

    public virtual void Awake()
    {
    }

    public virtual IEnumerator Start()
    {
        // Touches during the first 0.75 s are ignored.
        yield return new WaitForSeconds(0.75f);
        able = true;
    }

    /// <summary>
    /// Re-arms after 1.5 s; this class never sets able to false, so the delay only has an effect if
    /// able was cleared elsewhere.
    /// </summary>
    public virtual IEnumerator reset()
    {
        yield return new WaitForSeconds(1.5f);
        able = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
            skinny();
    }

    public virtual void skinny()
    {
        if (able)
        {
            // Values 3, 2, 1 and 0 map to pantherskin, thundercatskin, viperskin and baraskin; any
            // other value changes nothing.
            if (mpmaster.chooseplane == 3)
            {
                mpmaster.pantherskin = 3;
                PlayerPrefs.SetInt("pantherskin", 3);
            }
            if (mpmaster.chooseplane == 2)
            {
                mpmaster.thundercatskin = 3;
                PlayerPrefs.SetInt("thundercatskin", 3);
            }
            if (mpmaster.chooseplane == 1)
            {
                mpmaster.viperskin = 3;
                PlayerPrefs.SetInt("viperskin", 3);
            }
            if (mpmaster.chooseplane == 0)
            {
                mpmaster.baraskin = 3;
                PlayerPrefs.SetInt("baraskin", 3);
            }
        }
    }

    public virtual void Main()
    {
    }
}
