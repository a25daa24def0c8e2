/*
 * Checks the end-of-level score screens and the doors that move between scenes, reading
 * spmaster.score, the stats GUIText and the list of scene names the Host was asked to load. Loaded
 * strips the skybattleslevel prefix so that a level sequence reads as numbers, with a dash when
 * nothing was loaded. Leave sets the level, clears the load list, builds a door with an
 * AudioSource and the script under test, fires the given trigger with a Player, then waits 2.02
 * seconds and returns what was loaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensScoreTests : SceneTest
{
    static GameObject Stats() => Host.Add<GUIText>(Host.Create("stats")).gameObject;

    static string Text(GameObject g) => g.GetComponent<GUIText>().text;

    static string Loaded() => Host.levelsLoaded.Count == 0 ? "-" : string.Join(",", Host.levelsLoaded).Replace("skybattleslevel", "");

    [Fact]
    public void EndStatsAddsGemKillAndBossPointsWithABossLineExceptOnLevels12And15()
    {
        spmaster.level = 3; spmaster.score = 1000; spmaster.gemcount = 4; spmaster.enemykill = 10; spmaster.bosskills = 1;
        GameObject go = Stats();
        Host.Add<endstatsguisp>(go);
        Host.Frame();
        // Starting from 1000 with no time bonus, gems, kills and the boss add 7500 to reach 8500.
        Assert.Equal(8500, spmaster.score);
        Assert.Equal("Time bonus:  0 Points\nGems collected : 4\nEnemies destroyed : 10\nBoss Kills : 1\n\n Total score:  8500", Text(go));

        spmaster.level = 12;
        go = Stats();
        Host.Add<endstatsguisp>(go);
        Host.Frame();
        // spmaster.score keeps the 8500 from the first screen, so the same 7500 is added again to
        // give 16000, though on level 12 the boss line is left out.
        Assert.EndsWith("Enemies destroyed : 10\n\n Total score:  16000", Text(go));
    }

    [Fact]
    public void StatsStopsThePlaneAddsBonusesAndATouchAfter3sAsksForTheMenu()
    {
        GameObject plane = Host.Create("plane", "SpaceCraft"), viz = Host.Create("viz", "vizplane");
        Host.Add<Rigidbody>(plane);
        Host.Add<Renderer>(viz);
        spmaster.timer = 122; spmaster.gemcount = 4; spmaster.enemykill = 3;
        GameObject go = Stats();
        Host.Add<statsgui>(go);
        Host.AddTouch(new Vector2(1, 1));
        Host.Run(2.9f);
        Assert.Equal(200, plane.rigidbody.drag);
        Assert.False(viz.renderer.enabled);
        // 18000 time bonus for timer 122, plus 1600 for 4 gems and 3 kills, gives 19600.
        Assert.Equal(19600, spmaster.score);
        Assert.StartsWith("Time bonus:  18000 Points", Text(go));
        Assert.Empty(Host.levelsLoaded);
        Host.Run(0.2f);
        // The touch made at the start only leads to the menu load once 3 seconds have passed,
        // between 2.9 and 3.1.
        Assert.Equal("menusp-ios", Host.levelsLoaded.FirstOrDefault());
    }

    [Theory, InlineData(false), InlineData(true)]
    public void StatsSpScoresTheTimeLeftAndDonextAsksForTheNextLevel(bool all)
    {
        GameObject cam = Host.Create("cam"), go = Stats();
        Host.Add<AudioSource>(cam);
        spmaster.level = 14; spmaster.timer = 102; spmaster.gemcount = 2; spmaster.enemykill = 1; spmaster.bosskills = 1;
        if (all) Host.Add<statsguispall>(go, c => c.cam = cam);
        else Host.Add<statsguisp>(go, c => c.cam = cam);
        Host.Frame();
        // Scoring sets the timer to 200 as well.
        Assert.Equal(200, spmaster.timer);
        Assert.Equal(36000, spmaster.score);
        Assert.EndsWith("Boss Kills : 1\n\n Total score:  36000", Text(go));

        string next = "";
        foreach (int level in new[] { 9, 8, 10, 2, 6, 7, 12, 14, 15 })
        {
            spmaster.level = level;
            Host.levelsLoaded.Clear();
            Host.Send(go, "donext");
            Host.Run(1.02f);
            next += Loaded() + " ";
        }
        // Both stats scripts share this level map, and level 15 loads nothing.
        Assert.Equal("8 10 2 10 7 6 2 4 - ", next);
        // The camera sound plays once for each of the nine donext messages.
        Assert.Equal(9, cam.audio.plays);
    }

    string Leave<T>(int level, string message = "OnTriggerEnter") where T : MonoBehaviour, new()
    {
        spmaster.level = level;
        Host.levelsLoaded.Clear();
        GameObject go = Host.Create("door");
        Host.Add<AudioSource>(go);
        Host.Add<T>(go);
        Host.Frame();
        Host.Trigger(go, message, Host.Create("p", "Player"));
        Host.Run(2.02f);
        return Loaded();
    }

    [Fact]
    public void ContinueMissionAsksForTheNextLevelAfterItsSound()
    {
        spmaster.level = 7;
        GameObject go = Host.Create("door"), player = Host.Create("p", "Player");
        Host.Add<AudioSource>(go);
        Host.Add<continuemission>(go);
        Host.Frame();
        Host.Trigger(go, "OnTriggerEnter", Host.Create("e", "enemyplane"));
        Host.Trigger(go, "OnTriggerEnter", player);
        Host.Trigger(go, "OnTriggerEnter", player);
        Host.Run(0.98f);
        // Only the first Player entry plays the sound; the enemy and the repeat entry add nothing.
        Assert.Equal(1, go.audio.plays);
        Assert.Empty(Host.levelsLoaded);
        Host.Run(0.04f);
        // The load comes about one second after the trigger, between 0.98 and 1.02.
        Assert.Equal(new[] { "skybattleslevel6" }, Host.levelsLoaded);
    }

    [Fact]
    public void DoorsMapEachLevelToTheNext()
    {
        // continuemission maps 7 to 6, 9 to 11, 8 to 12, 10 to 9, 6 to 14, 2 to 10, 12 to 2, 11 to
        // 15 and 15 to 8, and level 1 loads nothing.
        Assert.Equal("6 11 12 9 14 10 2 15 8 -", string.Join(" ", new[] { 7, 9, 8, 10, 6, 2, 12, 11, 15, 1 }.Select(l => Leave<continuemission>(l))));
        Assert.Equal("8 10 2 10 -", string.Join(" ", new[] { 9, 8, 10, 2, 7 }.Select(l => Leave<replay>(l))));
        int[] again = { 2, 8, 9, 10, 7, 6, 11, 12, 14, 15 };
        spmaster.score = 5;
        // replaymission loads the same level again and sets the score to 0.
        Assert.Equal(string.Join(" ", again), string.Join(" ", again.Select(l => Leave<replaymission>(l))));
        Assert.Equal(0, spmaster.score);
    }

    [Fact]
    public void MenuDoorsResetAndAskForTheMenuOfThePlatformOrTheLobby()
    {
        spmaster.score = 5;
        Assert.Equal("menuspmp", Leave<mainmenu>(3));
        // mainmenu sets both the score and the level to 0.
        Assert.Equal(0, spmaster.score + spmaster.level);
        mpmaster.mobile = true;
        Assert.Equal("menuspmpmobile", Leave<mainmenu>(3));

        Assert.Equal("menuspmp", Leave<backtomenu>(0, "OnTriggerExit"));
        mpmaster.fromlobby = true;
        // backtomenu acts on OnTriggerExit and goes to the lobby scene when mpmaster.fromlobby is
        // set.
        Assert.Equal("skybattles-mplobby", Leave<backtomenu>(0, "OnTriggerExit"));
    }

    [Fact]
    public void KrakenCinematicAsksForTheScoreScreenAfter36s()
    {
        Host.Add<krakendefeatcinematic>(Host.Create("k"));
        Host.Run(35.98f);
        Assert.Empty(Host.levelsLoaded);
        Host.Run(0.04f);
        Assert.Equal(new[] { "scoredefeatall" }, Host.levelsLoaded);
    }
}
