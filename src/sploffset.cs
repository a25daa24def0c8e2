/*
 * Scrolls the material's main texture every 0.05 seconds once Main starts the repeating call.
 */
using System;
using UnityEngine;
[System.Serializable]
public class sploffset : MonoBehaviour {
    public float scrollSpeed = 0f;
    public float offset = 0f;
    public sploffset() {
        scrollSpeed= ((float)0.5f);
    }

    public void tex() {
        // The offset grows by 0.15 per call, which is 3 per second. It is negated, so the texture
        // moves in the negative v direction.
        offset+= 0.15f;
        this.renderer.material.mainTextureOffset= new Vector2(0, -offset);
    }

    public void Main() {
        InvokeRepeating("tex", .05f, .05f);
    }
}
