/*
 * Compares the page URL the player was loaded from against a list of host fragments and loads the
 * "hacked" scene when the host is not allowed and mpmaster.web is true.
 */
using UnityEngine;

[System.Serializable]
public class sitelockfgl : MonoBehaviour
{
    public bool isPirated;

    public string urladdress;

    public virtual void Start()
    {

bool webBuild;

webBuild = true;
    // Starting as blocked means any host missing from the list is rejected.
    isPirated = true;

    urladdress = Application.absoluteURL;
       // Each Contains test runs in order and overwrites isPirated, so when several fragments
       // match one URL, the last matching test decides.
       if  (urladdress.Contains("gjcdn.net"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("welreno.com"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("www.notsocasual.com"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("newgrounds"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("smashgamez"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("gamejolt"))
        {
            isPirated = false;
        }
       // Some fragments set the flag back to true, so those hosts stay blocked even if an earlier
       // fragment matched.
       if  (urladdress.Contains("wooglie"))
        {
            isPirated = true;
        }
       if  (urladdress.Contains("flashgamelicense.com"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("chat.kongregate.com"))
        {
            isPirated = false;
        }
       if  (urladdress.Contains("3doyunlar.com"))
        {
            isPirated = true;
        }
       if  (urladdress.Contains("3d-online-ucak-savasi"))
        {
            isPirated = true;
        }
       if  (urladdress.Contains("igratvonline"))
        {
            isPirated = true;
        }

       // webBuild is fixed at true, so the scene change happens only when mpmaster.web is true,
       // and other builds pass through.
       if  (isPirated == true && mpmaster.web == webBuild)
        {
            Application.LoadLevel("hacked");
        }
    }
    public virtual void Main()
    {
    }
}
