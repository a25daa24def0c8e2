/*
 * Draws the multiplayer menu with immediate-mode GUI: a link button, an invert-Y toggle, a
 * full-screen toggle outside demo builds, and Mouse and Keyboard buttons that pick the control
 * scheme. Awake places the controls as screen fractions chosen from the aspect code in
 * mpmaster.camaspect. Either control button starts loady, which applies the full-screen choice,
 * plays the attached sound and after one second loads the match scene.
 */
using UnityEngine;
using System.Collections;

// Menu controller.

[System.Serializable]
public class mpmenu : MonoBehaviour
{

    /// <summary>
    /// Latches on the first scene load, so a second click during the one-second wait starts a
    /// coroutine that finds it set and loads nothing.
    /// </summary>
    public bool once = false;


   public bool toggleTxt = false;
  public bool togglescreen = false;



    // The button(s) on your menu screen.
    public Texture click;


    /// <summary>
    /// Screen fractions for control positions; y3 is not assigned in Awake, so the full-screen
    /// toggle sits at its serialized value.
    /// </summary>
    public float x1;
    public float x2;
    public float x3;
    public float y1;
    public float y2;
    public float y3;




    public virtual void Awake()
    {

        print("camaspect " + mpmaster.camaspect);
        


        // Defaults equal the 4:3 layout, so any aspect code other than "169" gets the 4:3
        // positions.
        x1 = 0.5f;
        y1 = 0.17f;
        y2 = 0.78f;
        x2 = 0.13f;
        x3 = 0.77f;


 if (mpmaster.camaspect == "43")
 {
        x1 = 0.5f;
        y1 = 0.17f;
        y2 = 0.78f;
        x2 = 0.13f;
        x3 = 0.77f;
}

 if (mpmaster.camaspect == "169")
 {
        x1 = 0.5f;
        y1 = 0.17f;
        y2 = 0.78f;
        // Wider screens pull the Mouse and Keyboard buttons inward: at 1920 pixels wide, Mouse
        // starts at 422 px instead of 250.
        x2 = 0.22f;
        x3 = 0.705f;
}

        // Each time the menu wakes, it resets the single-player score and defaults to keyboard
        // control.
        spmaster.score = 0;
    mpmaster.mouse = false;
    Screen.showCursor = true;
    } 


    public virtual void OnGUI()
    {


// Subtracting 75 centres the 150-pixel button on x1; at 800 wide it spans 325 to 475.
if (GUI.Button(new Rect(Screen.width * x1 - 75, Screen.height * y1, 150, 50), click))
{
    Application.OpenURL("http://steamcommunity.com/sharedfiles/filedetails/stats/244198767");
}




    // The checkbox state is copied to mpmaster on each OnGUI pass, so the shared setting follows
    // the toggle.
    toggleTxt = GUI.Toggle(new Rect(Screen.width * x1, Screen.height * y2, 100, 33), toggleTxt, " Invert Y Axis");
    mpmaster.inverty = toggleTxt;

if (mpmaster.demo == false)
  { 
    togglescreen = GUI.Toggle(new Rect(Screen.width * x1, Screen.height * y3, 100, 66), togglescreen, " Full Screen");
    mpmaster.fullscreen = togglescreen;
  }






        // Make a button. Returns true when the user clicks the button.
        if (GUI.Button(new Rect(Screen.width * x2, Screen.height * y2, 100, 33), "Mouse"))
        {

            Debug.Log("Clicked the button with text");
            mpmaster.mouse = true;
            StartCoroutine(loady());
        }





        // Make a button. Returns true when the user clicks the button.
        if (GUI.Button(new Rect(Screen.width * x3, Screen.height * y2, 100, 33), "Keyboard"))
        {
            mpmaster.mouse = false;
            StartCoroutine(loady());
        }
    }

    public virtual IEnumerator  loady()
    {
if (mpmaster.demo == false)
{
        Screen.fullScreen = mpmaster.fullscreen;
}

        // Needs an AudioSource on this object; the one-second wait lets the sound play before the
        // scene changes.
        audio.Play();
        yield return new WaitForSeconds(1);



        if (once == false)
        {
            once = true;
            Application.LoadLevel("skybattles-mp1");
        }
    }

    public virtual void Main()
    {
    }
}
