/*
 * Once a second, shows mat1 while mpmaster.gamestart is true; otherwise shows mat2 and holds both
 * player scores at zero.
 */
using UnityEngine;

[System.Serializable]
public class waitingforplayers : MonoBehaviour
{




    public Material mat1;

    public Material mat2;

    public virtual void check()
    {
        if (mpmaster.gamestart == true)
        {
            renderer.material = mat1;
        }
        else
        {
            mpmaster.p1score = 0;


            mpmaster.p2score = 0;

            renderer.material = mat2;
        }
    }

    public virtual void Main()
    {

InvokeRepeating("check",1,1);

    }
}
