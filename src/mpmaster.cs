using UnityEngine;

/// <summary>
/// Build flags, menu choices, hangar choices, power-ups and multiplayer state shared by every scene.
/// </summary>
[System.Serializable]
public class mpmaster : MonoBehaviour
{
    public static bool web = true;
    public static bool mobile;
    public static bool demo;
    public static bool report;
    public static string version = "v8";
    public static string check;
    public static string camaspect;
    public static string map;
    public static bool mouse;
    public static bool keyboard;
    public static bool inverty;
    public static bool fullscreen;
    public static bool fromlobby;
    public static int chooseplane;
    public static int baraskin;
    public static int viperskin;
    public static int thundercatskin;
    public static int pantherskin;
    public static int planetype;
    public static bool purate;
    public static bool pucluster;
    public static bool gamestart;
    public static int p1kills;
    public static int p2kills;
    public static int p1score;
    public static int p2score;
    public static bool bots;
    public static bool tvmissilelaunched;
    public static bool putvmissile;
    public static float plus;
}
