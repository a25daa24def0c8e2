/*
 * Shows an estimated frame rate, one over the smoothed frame time, in this object's GUIText each
 * frame; for example, 0.0167 s shows as "59.9".
 */
using System;
using UnityEngine;
[System.Serializable]
public class showfps : MonoBehaviour {
    public showfps() {
    }

    public void Update() {
        float fps = 1/ Time.smoothDeltaTime;
        this.guiText.text = fps.ToString("#,##0.0");
    }
}
