/*
 * When an object tagged "Player" enters, loady hides the cursor, resets spmaster score and level
 * to 0 and plays the attached sound. After one second it loads "menuspmp", or "menuspmpmobile"
 * when mpmaster.mobile is set.
 */
using System;
using UnityEngine;

[Serializable]
public class mainmenu : MonoBehaviour
{
    public bool once;

    public virtual void OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "Player";
        if (flag)
        {
            print("menu");
            this.StartCoroutine(this.loady());
        }
    }

    public virtual System.Collections.IEnumerator loady()
    {
        bool final = true;
        // The once flag makes only the first entry do the work. Later entries start a coroutine
        // that ends at once.
        bool flag = !this.once;
        if (flag)
        {
            this.once = true;
            Screen.showCursor = false;
            spmaster.score = 0;
            spmaster.level = 0;
            audio.Play();
            yield return new WaitForSeconds(1f);
            bool flag2 = !mpmaster.mobile;
            if (flag2)
            {
                Application.LoadLevel("menuspmp");
            }
            // The two checks are exclusive on the same bool, so exactly one scene is requested.
            bool flag3 = mpmaster.mobile == final;
            if (flag3)
            {
                Application.LoadLevel("menuspmpmobile");
            }
        }
    }
}
