using System;
using UnityEngine;

// Does the engine's part for the game's first scene: the splash screen with its site lock.
public static class Program
{
    public static void Main()
    {
        GameObject splashScreen = Host.Create("splash");
        Host.Add<Renderer>(splashScreen).material = new Material("splash");
        Host.Add<splash>(splashScreen);
        Host.Add<sitelockfgl>(Host.Create("sitelock"));

        for (int frame = 0; frame < 1000 && Host.levelsLoaded.Count == 0; frame++) Host.Frame();

        foreach (string line in Host.log) Console.WriteLine(line);
        Console.WriteLine("level asked for: " + string.Join(", ", Host.levelsLoaded));
    }
}
