/*
 * Shows player two's rank as a row of ten star objects driven by mpmaster.p2kills. The find method
 * is the entry point: while mpmaster.gamestart is false it blanks every star, and once the game
 * has started it lights stars by tier through checkstars. Awake runs find once, and Main repeats
 * it every three seconds. The tiers in checkstars are cascaded, so each passing threshold rewrites
 * all ten renderers and the last one to pass decides the row.
 */
using UnityEngine;

[System.Serializable]
public class p2rate : MonoBehaviour
{

    /// <summary>
    /// Stars in display order; only their renderers are toggled, and all ten must be assigned or
    /// the first access throws.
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

    public bool found;

    public virtual void Awake()
    {
        find();
    }

    /// <summary>
    /// Gates the display on the match state, so before the game starts no star shows, not even the
    /// first.
    /// </summary>
    public virtual void find()
    {
        if (mpmaster.gamestart == true)
        {
            // The kill count is printed on every call, including the three-second repeats from
            // Main.
            print("mpmaster.p2kills  " + mpmaster.p2kills);
            checkstars();

        }
        else
        {
            nostars();
        }
    }

    /// <summary>
    /// Turns off all ten renderers, the only state in which s1 is hidden.
    /// </summary>
    public virtual void nostars()
    {
        s1.renderer.enabled = false;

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

    public virtual void checkstars()
    {
        // Fewer than two kills, including zero, light the first star alone.
        if (mpmaster.p2kills < 2)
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

        // At 2 to 15 kills, two stars stay lit because no later test passes.
        if (mpmaster.p2kills >= 2)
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

        // Strict greater-than: 15 kills keep two stars, 16 give three.
        if (mpmaster.p2kills > 15)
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

        // For 50 kills the blocks at 2, 15 and 40 pass in turn and the row ends with four stars.
        if (mpmaster.p2kills > 40)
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

        // 61 to 80 kills give five stars, and 81 to 100 give six.
        if (mpmaster.p2kills > 60)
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

        if (mpmaster.p2kills > 80)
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

        // Above 100 the steps widen: 101 to 200 kills give seven stars, 201 to 400 eight, 401 to
        // 600 nine.
        if (mpmaster.p2kills > 100)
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

        if (mpmaster.p2kills > 200)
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

        if (mpmaster.p2kills > 400)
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

        // Only counts above 600 light all ten stars, overriding every earlier block.
        if (mpmaster.p2kills > 600)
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

// Once Main runs, find repeats every 3 seconds after a 3-second delay, so the row switches from
// blank to ranked shortly after gamestart turns true.
InvokeRepeating("find",3,3);



    }
}
