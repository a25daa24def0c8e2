using UnityEngine;
using System.Collections;

/// <summary>
/// Camera shake on a hit, started by spdamage. shaking keeps a second hit from taking a shaken
/// position as the place to return to.
/// </summary>
[System.Serializable]
public class SmoothFollow2 : MonoBehaviour
{
    public bool shaking;

    /// <summary>
    /// Moves the camera by small random offsets for eight frames, then puts it back.
    /// </summary>
    public virtual IEnumerator shake()
    {
        if (shaking)
            yield break;
        shaking = true;
        Vector3 home = transform.localPosition;
        for (int i = 0; i < 8; i++)
        {
            transform.localPosition = home + new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0);
            yield return null;
        }
        transform.localPosition = home;
        shaking = false;
    }
}
