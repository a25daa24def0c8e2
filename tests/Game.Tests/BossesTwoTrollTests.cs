using UnityEngine;
using Xunit;

public class BossesTwoTrollTests : BossesTwoScene
{
    trollkill[] k = new trollkill[2];

    void Trolls()
    {
        for (int i = 0; i < 2; i++)
        {
            GameObject troll = Go<Animation>("troll");
            troll.transform.position = Vector3.one * i;
            k[i] = Host.Add<trollkill>(Go("zone", troll), t =>
            {
                t.death = Go("death"); t.troll = troll; t.robohitlimit = 2; t.lt = lt; t.otherscript = Host.Add<sptroll>(troll);
                t.message = msg; t.part = Host.Add<ParticleSystem>(t.gameObject); t.hud = hud; t.next = g;
            });
        }
        Run();
    }

    [Fact]
    public void TrollsFlashAndDieAndTheSecondKillWithTenGemsEndsTheLevel()
    {
        Trolls();
        spmaster.gemcount = 10;
        Hit(k[0]);
        Run();
        Assert.Equal((true, true, 0.33f), (lt.light.enabled, k[0].part.playing, Hud()));
        Run();
        Assert.False(lt.light.enabled);
        Hit(k[0], 3);
        Run(0.6f);
        Assert.Equal((0.66f, 3, 1, 0, Vector3.zero), (Hud(), k[0].robohit, spmaster.bosskills, msg.animation.played.Count, Clone("death").position));
        Assert.True(spmaster.robotdie && k[0].otherscript.kill && k[0].troll == null);
        Hit(k[1], 3);
        Run(3.6f);
        Assert.Equal((2, 1, true), (spmaster.bosskills, msg.animation.played.Count, fade.animation.playing));
    }

    [Fact]
    public void WithoutTenGemsTwoKillsShowTheMessage()
    {
        Trolls();
        Hit(k[0], 3);
        Run(0.6f);
        Hit(k[1], 3);
        Run(4);
        Assert.Equal((2, 1, false), (spmaster.bosskills, msg.animation.played.Count, fade.animation.playing));
    }

    [Fact]
    public void TrollWalksByItsSpeedUntilDeath()
    {
        GameObject troll = Go<Animation>("troll");
        sptroll sp = Host.Add<sptroll>(troll);
        Run();
        Assert.Equal((0.45f, 0.1f), (troll.animation["trollwalk"].speed, troll.animation["idle"].speed));
        troll.transform.position = new Vector3(0, 0, 0.1f);
        Run();
        Assert.Equal("trollwalk", troll.animation.clip);
        Run();
        Assert.Equal("idle", troll.animation.clip);
        sp.death();
        troll.transform.position = Vector3.one;
        Run();
        Assert.Equal("idle", troll.animation.clip);
    }

    [Fact]
    public void TrollStartsLateRoarsOnceAndStaggersWhenHitOnceSeen()
    {
        GameObject troll = Go<Animation>("troll"), p = Go("p", null, "Player");
        var go = Host.Add<gotroll>(Go<AudioSource>("go"), t => t.troll = troll);
        var th = Host.Add<trollhit>(Go("zone", troll), t => t.troll = troll);
        AnimationState walk = troll.animation["leftright"];
        Run(4.3f);
        Assert.Equal(("idle step leftright", 0.8f), (string.Join(" ", troll.animation.played), walk.speed));
        Hit(th);
        Run();
        Assert.Equal(0.8f, walk.speed);
        Host.Send(th.gameObject, "OnBecameVisible");
        Hit(th);
        Assert.Equal(0.02f, walk.speed);
        Run(0.22f);
        Assert.Equal(1.5f, walk.speed);
        Host.Trigger(go.gameObject, "OnTriggerEnter", p);
        Host.Trigger(go.gameObject, "OnTriggerEnter", p);
        Assert.Equal(1, go.audio.plays);
        Assert.InRange(go.audio.pitch, 0.8f, 1);
    }
}
