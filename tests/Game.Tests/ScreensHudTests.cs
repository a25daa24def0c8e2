/*
 * Checks the HUD scripts by reading what they show, such as how many star renderers are enabled,
 * GUIText text, the sign's material, particle emitters and animations played, after the Host has
 * run for a while. The helpers build tagged objects with a component, and Rated wires ten star
 * objects into a rating script's fields s1 to s10 by reflection. Each test moves mpmaster values
 * such as kills, scores, gamestart and planetype between runs and reads the HUD again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreensHudTests : SceneTest
{
    static GameObject With<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject g = Host.Create(name, tag);
        Host.Add<T>(g);
        return g;
    }

    static GameObject[] Rated<T>() where T : MonoBehaviour, new()
    {
        GameObject[] s = Enumerable.Range(1, 10).Select(i => With<Renderer>("s" + i)).ToArray();
        // The rating script has to expose public fields named s1 through s10, or GetField returns
        // null and the SetValue call throws.
        Host.Add<T>(Host.Create("rate"), c => { for (int i = 0; i < 10; i++) typeof(T).GetField("s" + (i + 1)).SetValue(c, s[i]); });
        return s;
    }

    static int Stars(GameObject[] s)
    {
        int n = s.Count(g => g.renderer.enabled);
        // The enabled stars have to be the first n in order, so a gap in the row fails the test.
        Assert.All(s.Take(n), g => Assert.True(g.renderer.enabled));
        return n;
    }

    [Fact]
    public void RatesShowStarsByKillTiersAndP2NoneBeforeTheGame()
    {
        mpmaster.p1kills = mpmaster.p2kills = 50;
        PlayerPrefs.SetInt("p1kills", 70);
        GameObject[] p1 = Rated<p1rate>(), p2 = Rated<p2rate>();
        Host.Frame();
        // After one frame p1 shows a single star even though kills are 50, and the tier only
        // appears after the 3-second runs below.
        Assert.Equal(1, Stars(p1));
        Assert.Equal(0, Stars(p2));
        mpmaster.p1kills = 50;
        Host.Run(3);
        // Four stars match mpmaster.p1kills of 50; the 70 stored in PlayerPrefs would give five.
        Assert.Equal(4, Stars(p1));
        Assert.Equal(0, Stars(p2));
        mpmaster.gamestart = true;
        Host.Run(3);
        Assert.Equal(4, Stars(p2));

        int[] kills = { 1, 2, 15, 16, 41, 61, 81, 101, 201, 401, 600, 601 };
        foreach (bool two in new[] { false, true })
            Assert.Equal("1 2 2 3 4 5 6 7 8 9 9 10", string.Join(" ", kills.Select(k =>
            {
                if (two) mpmaster.p2kills = k; else mpmaster.p1kills = k;
                Host.Run(3);
                return Stars(two ? p2 : p1);
            })));
    }

    [Fact]
    public void ScoresShowAndTheWaitingSignZeroesThemUntilTheGameStarts()
    {
        Material wait = new Material("wait"), go = new Material("go");
        GameObject p1 = With<GUIText>("p1"), p2 = With<GUIText>("p2"), sign = With<Renderer>("sign");
        Host.Add<scorep1gui>(p1);
        Host.Add<scorep2gui>(p2);
        Host.Add<waitingforplayers>(sign, c => { c.mat1 = go; c.mat2 = wait; });
        string Texts() => p1.GetComponent<GUIText>().text + " " + p2.GetComponent<GUIText>().text;
        mpmaster.p1score = 5; mpmaster.p2score = 7;
        Host.Run(0.5f);
        Assert.Equal("5 7", Texts());
        Host.Run(1);
        // 1.5 seconds in, with the game not started, waitingforplayers zeroes both scores and
        // shows the waiting material.
        Assert.Equal("0 0", Texts());
        Assert.Same(wait, sign.renderer.material);

        mpmaster.gamestart = true;
        mpmaster.p1score = 3; mpmaster.p2score = 7;
        Host.Run(1);
        Assert.Equal("3 7", Texts());
        // mat1 is the material expected once the game has started.
        Assert.Same(go, sign.renderer.material);
    }

    [Fact]
    public void LeftgameRemovesEnemyPlanesOnlyBeforeTheGameStarts()
    {
        GameObject enemy = With<leftgame>("e", "enemyplane"), player = With<leftgame>("p", "Player");
        Host.Run(1.02f);
        // Before the game starts, an enemy plane with leftgame is destroyed within 1.02 seconds,
        // while a Player is kept.
        Assert.True(enemy == null);
        Assert.False(player == null);
        mpmaster.gamestart = true;
        enemy = With<leftgame>("e2", "enemyplane");
        Host.Run(1.02f);
        Assert.False(enemy == null);
    }

    [Fact]
    public void EnemyaheadWarnsOfAnEnemyPlaneOnceTheGameStarts()
    {
        GameObject sign = With<Animation>("sign"), eye = Host.Create("eye"), enemy = Host.Create("e", "enemyplane");
        Host.Add<enemyahead>(eye, c => c.message = sign);
        Host.Frame();
        Host.Trigger(eye, "OnTriggerEnter", enemy);
        mpmaster.gamestart = true;
        Host.Trigger(eye, "OnTriggerEnter", Host.Create("p", "Player"));
        // The enemy trigger before gamestart and the Player trigger after it both play nothing.
        Assert.Empty(sign.animation.played);
        Host.Trigger(eye, "OnTriggerEnter", enemy);
        Host.Trigger(eye, "OnTriggerStay", enemy);
        // Enter and stay together play the warning once.
        Assert.Equal(new[] { "enemyahead" }, sign.animation.played);
    }

    [Fact]
    public void DamageBarsTurnTheSmokeOnByTheirLengthAndSmokep1HidesAWreck()
    {
        string[] tags = { "p1smoke1", "p1smoke2", "p2smoke1", "p2smoke2" };
        GameObject[] smokes = tags.Select(t => With<ParticleEmitter>(t, t)).ToArray();
        GameObject enemy = With<Renderer>("e", "enemyplane");
        With<Renderer>("p", "Player");
        GameObject bar1 = With<planestatus>("bar1", "damagep1"), bar2 = With<smokep1>("bar2", "damagep2");
        string Run(float length)
        {
            bar1.transform.localScale = bar2.transform.localScale = new Vector3(length, 1, 1);
            Host.Run(0.26f);
            // Each character is one smoke emitter in tag order, '*' when emitting, then E while
            // the enemy renderer is still enabled.
            return string.Concat(smokes.Select(s => s.particleEmitter.emit ? "*" : ".")) + (enemy.renderer.enabled ? "E" : "-");
        }
        Assert.Equal("****E", Run(0.2f));
        Assert.Equal("....E", Run(0.5f));
        // A zero-length bar turns smoke off and makes smokep1 hide the enemy.
        Assert.Equal("....-", Run(0));
        // At 0.25 the smoke is on again, but the enemy stays hidden from the previous run until
        // the bar reaches full length.
        Assert.Equal("****-", Run(0.25f));
        Assert.Equal("....E", Run(1));
    }

    [Fact]
    public void SideshooterGoesWithPlaneType0()
    {
        GameObject gun = With<sideshooter>("gun");
        Host.Frame();
        // With planetype at its start value, sideshooter destroys its own object in the first
        // frame.
        Assert.True(gun == null);
        mpmaster.planetype = 1;
        gun = With<sideshooter>("gun2");
        Host.Frame();
        Assert.False(gun == null);
    }
}
