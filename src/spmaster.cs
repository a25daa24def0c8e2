using UnityEngine;

/// <summary>
/// Single-player state shared by every scene: level, score, counters and control choices.
/// </summary>
[System.Serializable]
public class spmaster : MonoBehaviour
{
    public static int level;
    public static int score;
    public static int gemcount;
    public static int enemykill;
    public static int bosskills;
    public static int bosshits;
    public static int boss2hits;
    public static int airshiphits;
    public static int airshiphits2;
    public static int helihitlimit;
    public static int timer;
    public static int zone;
    public static int missilespeed;
    public static float enemymissilemass;
    public static float fishroto;
    public static float jjx;
    public static float jjy;
    public static bool levelend;
    public static bool planeisdestroyed;
    public static bool joystick;
    public static bool dpad;
    public static bool robotdie;
    public static bool isbossdieing;
    public static bool ps3controller;
    public static bool xbox360controller;
    public static string testcirc;
    // The boss whose kill has run, so parts that reach the limit together with or after the one
    // that killed it don't kill it again.
    public static GameObject killedboss;
}
