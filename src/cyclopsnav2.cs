using UnityEngine;
using System.Collections;

/// <summary>
/// Cyclops attacks started by the attackfront, attackleft and attackright triggers. Like dw's
/// fish1, an attack is skipped while any attack clip is still playing, so they never overlap.
/// </summary>
[System.Serializable]
public class cyclopsnav2 : MonoBehaviour
{
    public virtual IEnumerator goattackfront()
    {
        if (!animation.IsPlaying("attackfront") && !animation.IsPlaying("attackleft") && !animation.IsPlaying("attackright"))
        {
            animation.CrossFade("attackfront");
        }
        yield break;
    }

    public virtual IEnumerator goattackleft()
    {
        if (!animation.IsPlaying("attackfront") && !animation.IsPlaying("attackleft") && !animation.IsPlaying("attackright"))
        {
            animation.CrossFade("attackleft");
        }
        yield break;
    }

    public virtual IEnumerator goattackright()
    {
        if (!animation.IsPlaying("attackfront") && !animation.IsPlaying("attackleft") && !animation.IsPlaying("attackright"))
        {
            animation.CrossFade("attackright");
        }
        yield break;
    }
}
