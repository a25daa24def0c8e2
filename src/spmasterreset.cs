/*
 * Zeroes the shared single-player counters and flags at load: gem count, enemy kills, timer, robot
 * death and level end.
 */
using System;
using UnityEngine;
[System.Serializable]
public class spmasterreset : MonoBehaviour {
    public spmasterreset() {
    }

    public void Awake() {
        spmaster.gemcount = 0;
        spmaster.robotdie = false;
        spmaster.timer = 0;
        spmaster.levelend = false;
        spmaster.enemykill = 0;
    }
}
