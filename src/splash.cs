/*
 * Runs the splash screen: it measures the screen ratio, fades the splash in, then picks the next
 * scene. Awake stores width over height; Start maps that ratio to an aspect code in
 * mpmaster.camaspect, which mpmenu later reads to place its buttons. Update raises the material
 * alpha each frame and starts go once the counter passes 3. go picks a version-text URL by
 * platform flags, downloads and compares it with mpmaster.version when mpmaster.report is set, and
 * loads the menu or the version scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class splash : MonoBehaviour
{


    public float t;

    public bool once;



    public string myText;




    public float aspecty;




    public float w;




    public float h;


    public virtual void Awake()
{


        w = Screen.width;

        h = Screen.height;

        // w and h are floats, so this is a true ratio: 1024 by 768 gives 1.333 and 1920 by 1080
        // gives 1.778.
        aspecty = (w / h);

    }

    public virtual void Start (){

        
         // Each test is a narrow band around a standard ratio, and a ratio in no band leaves
         // camaspect unchanged.
         if (aspecty > 1.32f && aspecty < 1.34f)
        {
        print ("4 3");
            mpmaster.camaspect = "43";
        }


if (aspecty > 1.77f && aspecty < 1.78f)
        {
        print ("169");
            mpmaster.camaspect = "169";
        }


if (aspecty > 1.24f && aspecty < 1.26f)
        {
        mpmaster.camaspect = "54"; 
        print ("54");
        }



if (aspecty > 1.49f && aspecty < 1.51f)
        {
        mpmaster.camaspect = "32";
        print ("32");
        }



// The band is wide enough to cover 1280 by 800, which gives 1.6 and the code "1610".
if (aspecty > 1.59f && aspecty < 1.67f)
        {
        mpmaster.camaspect = "1610";
        print ("1610");
        }



}

    public virtual void Update()
    {
        print("mpmaster.demo  " + mpmaster.demo);

        // The step is per frame rather than per second, so the fade is fully opaque after about 34
        // frames and go starts after about 101 frames, at any frame rate.
        t += 0.03f;

        float alpha = t;

        Color fade = renderer.material.color;

        fade.a = alpha;

        renderer.material.color = fade;

        // The once latch keeps go from starting again on later frames, since t keeps growing.
        if (t > 3 && once == false)
        {
            once = true;

            StartCoroutine(go());
        }
    }

    public virtual IEnumerator go()
    {
                mpmaster.demo = false;

        if (mpmaster.demo == true && mpmaster.mobile == true && mpmaster.report == false)
        {
           Application.LoadLevel("menuspmpmobile");
        }

        url = "http://www.welreno.com/skybattles10levels.txt";





        // A mobile build overrides the default URL, and a web, non-mobile build overrides it
        // again.
        if (mpmaster.mobile == true)
        {
            url = "http://www.welreno.com/skybattlesversion7.txt";
        }

        if (mpmaster.demo == false && mpmaster.web == true && mpmaster.mobile == false)
        {
            url = "http://www.welreno.com/skybattlesversion8.txt";
        }

        if (mpmaster.report == true)
        {
            print("url   " + url);

            // Yields until the download finishes; the response text goes into mpmaster.check,
            // which showurl displays.
            WWW guiwww = new WWW(url);
            yield return guiwww;

            mpmaster.check = guiwww.text;

            myText = guiwww.text;
            print("mytext   " + myText);
        }



        // A match waits one second and then loads a menu chosen by the demo and mobile flags.
        if (myText == mpmaster.version && mpmaster.report == true)
        {

            yield return new WaitForSeconds(1);

            if (mpmaster.demo == false && mpmaster.web == true && mpmaster.mobile == false)
            {
                print(" load menu");
                Application.LoadLevel("menu");
            }

            if (mpmaster.demo == true && mpmaster.mobile == false)
            {
                print(" load menuspmp");
                Application.LoadLevel("menuspmp");
            }

            if (mpmaster.demo == true && mpmaster.mobile == true)
            {
                print(" Load menuspmpmobile");
                Application.LoadLevel("menuspmpmobile");
            }
        }

        if (mpmaster.demo == true && mpmaster.web == true && mpmaster.mobile == false && mpmaster.report == false)
        {
            print(" load menuspmp");
            Application.LoadLevel("menuspmp");
        }




        // A mismatch sends the player to the "version" scene and ends the coroutine before the
        // final menu load.
        if (myText != mpmaster.version && mpmaster.report == true)
        {

            Application.LoadLevel("version");
            yield break;
        }

        if (mpmaster.demo == false && mpmaster.web == true && mpmaster.mobile == false)
        {
            print(" load menu");
            Application.LoadLevel("menu");
        }
    }

    public string url;

    public virtual void Main()
    {
    }
}
