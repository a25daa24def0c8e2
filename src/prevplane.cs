using System;

[Serializable]
public class prevplane : UnityEngine.MonoBehaviour
{
    public planehangar otherscript;

    public prevplane()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Leaving the trigger steps the hangar selection back and wraps 0..3.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        if (((UnityEngine.Component)other).gameObject.tag == "Player")
        {
            mpmaster.chooseplane = mpmaster.chooseplane - 1;
            if (mpmaster.chooseplane > 3)
                mpmaster.chooseplane = 0;
            // Stepping back from plane 0 wraps to plane 3.
            if (mpmaster.chooseplane < 0)
                mpmaster.chooseplane = 3;
            // As in nextplane, every step swaps the hangar over to the newly chosen plane.
            this.StartCoroutine_Auto(this.otherscript.plane4out());
        }
    }

    public virtual void Main()
    {
    }
}
