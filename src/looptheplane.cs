/*
 * When a trigger tagged "loop" is entered while able is false, goloop may start a loop. The loop
 * slows pl's "planeloop1" animation and plays "flyloop1" here. stoploop restores speed 0.2 and
 * clears able three seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public class looptheplane : MonoBehaviour
{
    public GameObject pl;

    public bool able;

    public int r;

    public virtual void OnTriggerEnter(Collider other)
    {
        bool flag = other.gameObject.tag == "loop" && !this.able;
        if (flag)
        {
            this.goloop();
        }
    }

    public virtual void goloop()
    {
        // Random.Range with ints excludes 12, giving 1 to 11, so r < 7 holds for 6 of the 11
        // values.
        this.r = UnityEngine.Random.Range(1, 12);
        bool flag = this.r < 7;
        if (flag)
        {
            this.able = true;
            this.pl.animation["planeloop1"].speed = 0.02f;
            animation.Play("flyloop1");
        }
    }

    public virtual System.Collections.IEnumerator stoploop()
    {
        pl.animation["planeloop1"].speed = 0.2f;
        yield return new WaitForSeconds(3f);
        able = false;
    }
}
