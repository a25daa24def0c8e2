using UnityEngine;
using Xunit;

public class BossesTwoTrollTests : BossesTwoScene
{
    GameObject msg, hud, lt;
    gems g;

    trollkill Troll(Vector3 at)
    {
        GameObject troll = Go<Animation>("troll"), zone = Go("zone", troll);
        troll.transform.position = at;
        return Host.Add<trollkill>(zone, t =>
        {
            t.death = Go("death"); t.troll = troll; t.robohitlimit = 2; t.lt = lt; t.otherscript = Host.Add<sptroll>(troll);
            t.message = msg; t.part = Host.Add<ParticleSystem>(zone); t.hud = hud; t.next = g;
        });
    }

    trollkill[] Trolls()
    {
        g = Gems(2);
        msg = Go<Animation>("msg");
        hud = Go<Renderer>("hud");
        lt = Go<Light>("lt");
        var k = new[] { Troll(new Vector3(5, 0, 5)), Troll(new Vector3(9, 0, 9)) };
        Host.Frame();
        return k;
    }

    [Fact]
    public void TheSecondTrollKillWithTenGemsEndsTheLevel()
    {
        trollkill[] k = Trolls();
        spmaster.gemcount = 10;
        for (int i = 0; i < 3; i++) Hit(k[0]);
        Host.Run(0.6f);
        Assert.True(spmaster.robotdie && k[0].otherscript.kill && k[0].troll == null);
        Assert.Equal((1, new Vector3(5, 0, 5)), (spmaster.bosskills, Clone("death").transform.position));
        Assert.Empty(msg.animation.played);
        for (int i = 0; i < 3; i++) Hit(k[1]);
        Host.Run(0.6f);
        Assert.Equal((2, 1), (spmaster.bosskills, msg.animation.played.Count));
        Host.Run(3);
        Assert.True(g.fade.animation.playing);
    }

    [Fact]
    public void HitsFlashAndCountUntilDeathAndTwoKillsWithoutGemsShowTheMessage()
    {
        trollkill[] k = Trolls();
        Hit(k[0]);
        Host.Frame();
        Assert.True(lt.light.enabled && k[0].part.playing);
        Assert.Equal(0.33f, Hud(hud));
        Host.Frame();
        Assert.False(lt.light.enabled);
        for (int i = 0; i < 3; i++) Hit(k[0]);
        Assert.Equal((0.66f, 3), (Hud(hud), k[0].robohit));
        Host.Run(0.6f);
        for (int i = 0; i < 3; i++) Hit(k[1]);
        Host.Run(4);
        Assert.Equal((2, 1), (spmaster.bosskills, msg.animation.played.Count));
        Assert.False(g.fade.animation.playing);
    }

    [Fact]
    public void TrollWalksByItsSpeedUntilDeath()
    {
        GameObject troll = Go<Animation>("troll");
        sptroll sp = Host.Add<sptroll>(troll);
        Host.Frame();
        Assert.Equal((0.45f, 0.1f), (troll.animation["trollwalk"].speed, troll.animation["idle"].speed));
        troll.transform.position = new Vector3(0, 0, 0.1f);
        Host.Frame();
        Assert.Equal("trollwalk", troll.animation.clip);
        Host.Frame();
        Assert.Equal("idle", troll.animation.clip);
        sp.death();
        troll.transform.position = new Vector3(0, 0, 1);
        Host.Frame();
        Assert.Equal("idle", troll.animation.clip);
    }

    [Fact]
    public void TrollStartsLateRoarsOnceAndStaggersWhenHitOnceSeen()
    {
        GameObject troll = Go<Animation>("troll"), player = Go("p", null, "Player");
        var go = Host.Add<gotroll>(Go<AudioSource>("go"), t => t.troll = troll);
        var th = Host.Add<trollhit>(Go("zone", troll), t => t.troll = troll);
        Host.Run(4.3f);
        Assert.Equal(new[] { "idle", "step", "leftright" }, troll.animation.played);
        Assert.Equal(0.8f, troll.animation["leftright"].speed);
        Hit(th);
        Host.Frame();
        Assert.Equal(0.8f, troll.animation["leftright"].speed);
        Host.Send(th.gameObject, "OnBecameVisible");
        Hit(th);
        Assert.Equal(0.02f, troll.animation["leftright"].speed);
        Host.Run(0.22f);
        Assert.Equal(1.5f, troll.animation["leftright"].speed);
        Host.Trigger(go.gameObject, "OnTriggerEnter", player);
        Host.Trigger(go.gameObject, "OnTriggerEnter", player);
        Assert.Equal(1, go.audio.plays);
        Assert.InRange(go.audio.pitch, 0.8f, 1);
    }
}
