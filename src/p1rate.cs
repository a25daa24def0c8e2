/*
 * Shows player one's rank as a row of ten star objects by switching their renderers on or off from
 * the kill count in mpmaster.p1kills. Awake clears the stored kill keys, reads the count and draws
 * the row once. Main schedules checkstars every three seconds, so the row then follows kills made
 * during play. The tiers in checkstars are cascaded rather than exclusive: each threshold that
 * passes rewrites all ten renderers, so the last passing tier decides.
 */
using UnityEngine;

[System.Serializable]
public class p1rate : MonoBehaviour
{


/// <summary>
/// Stars in display order; s1 is lit at every kill count, so the row never shows fewer than one
/// star.
/// </summary>
public GameObject s1;

public GameObject s2;

public GameObject s3;

public GameObject s4;

public GameObject s5;

public GameObject s6;

public GameObject s7;

public GameObject s8;


public GameObject s9;

public GameObject s10;

    public virtual void Awake()
    {
// Both keys are deleted before the read, so GetInt finds no key and returns its default 0, and
// p1kills starts at zero each time this object wakes.
PlayerPrefs.DeleteKey ("p1kills");
PlayerPrefs.DeleteKey ("p2kills");
        mpmaster.p1kills = PlayerPrefs.GetInt("p1kills");



 print ("p1 kills: "+ mpmaster.p1kills);

        checkstars();

    }

    public virtual void checkstars()
    {
        // Fewer than two kills, including zero or negative counts, light only the first star.
        if (mpmaster.p1kills < 2)
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = false;

            s3.renderer.enabled = false;

            s4.renderer.enabled = false;

            s5.renderer.enabled = false;

            s6.renderer.enabled = false;

            s7.renderer.enabled = false;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

 // For 50 kills this block lights two stars, the next lights three, the one after lights four, and
 // no later test passes, so four stars remain.
 if (mpmaster.p1kills >= 2)
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = false;

            s4.renderer.enabled = false;

            s5.renderer.enabled = false;

            s6.renderer.enabled = false;

            s7.renderer.enabled = false;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

        // Strict greater-than: 15 kills still shows two stars, 16 shows three.
        if (mpmaster.p1kills > 15)
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = false;

            s5.renderer.enabled = false;

            s6.renderer.enabled = false;

            s7.renderer.enabled = false;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

        if (mpmaster.p1kills > 40)
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = false;

            s6.renderer.enabled = false;

            s7.renderer.enabled = false;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

// Tiers so far: 2 to 15 kills give two stars, 16 to 40 three, 41 to 60 four, 61 to 80 five.
if (mpmaster.p1kills > 60) 
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = true;

            s6.renderer.enabled = false;

            s7.renderer.enabled = false;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

if (mpmaster.p1kills > 80) 
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = true;


s6.renderer.enabled = true;

            s7.renderer.enabled = false;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

// Above 100 the steps widen: 101 to 200 kills give seven stars, 201 to 400 eight, 401 to 600 nine.
if (mpmaster.p1kills > 100) 
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = true;
            

s6.renderer.enabled = true;

            s7.renderer.enabled = true;

            s8.renderer.enabled = false;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

 if (mpmaster.p1kills > 200 )
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = true;


s6.renderer.enabled = true;

            s7.renderer.enabled = true;

            s8.renderer.enabled = true;

            s9.renderer.enabled = false;

            s10.renderer.enabled = false;
        }

        if (mpmaster.p1kills > 400 )
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = true;


s6.renderer.enabled = true;

            s7.renderer.enabled = true;

            s8.renderer.enabled = true;

            s9.renderer.enabled = true;

            s10.renderer.enabled = false;
        }

// Only counts above 600 light all ten stars, and this last test overrides every earlier block.
if (mpmaster.p1kills > 600 )
        {
            s1.renderer.enabled = true;

            s2.renderer.enabled = true;

            s3.renderer.enabled = true;

            s4.renderer.enabled = true;

            s5.renderer.enabled = true;


s6.renderer.enabled = true;

            s7.renderer.enabled = true;

            s8.renderer.enabled = true;

            s9.renderer.enabled = true;

            s10.renderer.enabled = true;
        }
    }
    public virtual void Main()
    {


// Once Main runs, checkstars repeats every 3 seconds after a 3-second delay; the method is called
// by name, so renaming checkstars stops the updates.
InvokeRepeating("checkstars",3,3);






    }
}
