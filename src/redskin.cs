/*
 * When the Player enters this trigger, unlocks the second skin for the plane selected in
 * mpmaster.chooseplane. The skin is stored both in the mpmaster field and in PlayerPrefs, so it
 * persists between sessions. Touches are ignored until able turns true, 0.75 seconds after Start.
 */
using System;
using System.Collections;

[Serializable]
public class redskin : UnityEngine.MonoBehaviour
{
    public bool able;

    public redskin()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual IEnumerator Start()
    {
        yield return (object)new UnityEngine.WaitForSeconds(0.75f);
        this.able = true;
    }

    /// <summary>
    /// When run as a coroutine, sets able after 1.5 seconds.
    /// </summary>
    public virtual IEnumerator reset()
    {
        yield return (object)new UnityEngine.WaitForSeconds(1.5f);
        this.able = true;
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "Player")
            this.skinny();
    }

    public virtual void skinny()
    {
        if (this.able)
        {
            // Plane index 3 sets pantherskin, 2 thundercatskin, 1 viperskin and 0 baraskin; any
            // other index writes nothing.
            if (mpmaster.chooseplane == 3)
            {
                mpmaster.pantherskin = 2;
                UnityEngine.PlayerPrefs.SetInt("pantherskin", 2);
            }
            if (mpmaster.chooseplane == 2)
            {
                mpmaster.thundercatskin = 2;
                UnityEngine.PlayerPrefs.SetInt("thundercatskin", 2);
            }
            if (mpmaster.chooseplane == 1)
            {
                mpmaster.viperskin = 2;
                UnityEngine.PlayerPrefs.SetInt("viperskin", 2);
            }
            if (mpmaster.chooseplane == 0)
            {
                mpmaster.baraskin = 2;
                UnityEngine.PlayerPrefs.SetInt("baraskin", 2);
            }
        }
    }

    public virtual void Main()
    {
    }
}
