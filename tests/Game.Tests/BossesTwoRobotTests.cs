using UnityEngine;
using Xunit;

public class BossesTwoRobotTests : BossesTwoScene
{
    GameObject lt, hud, msg, top, bottom;
    gems g;

    robokill Robot()
    {
        g = Gems();
        lt = Go<Light>("lt");
        hud = Go<Renderer>("hud");
        msg = Go<Animation>("msg");
        top = Go<Animation>("robotop");
        bottom = Go<Animation>("robobottom");
        lt.light.enabled = false;
        bottom.animation.Play("walk");
        GameObject weak = Go("robokill");
        var rk = Host.Add<robokill>(weak, r =>
        {
            r.lt = lt; r.hud = hud; r.message = msg; r.robotop = top; r.robobottom = bottom; r.death = Go<robodeathstart>("death"); r.fire = Go("fire");
            r.part = Host.Add<ParticleSystem>(weak); r.robohitlimit = 5; r.gemlimit = 3; r.ttlbosses = 1; r.other = g;
        });
        Host.Frame();
        return rk;
    }

    [Fact]
    public void RobotDiesPastItsHitLimitAndTheLevelEnds()
    {
        robokill rk = Robot();
        spmaster.gemcount = 3;
        for (int i = 0; i < 6; i++) { Hit(rk); Host.Frame(); }
        Assert.Equal((0.66f, 1), (Hud(hud), spmaster.bosskills));
        Host.Run(1.1f);
        Assert.Contains("message2", msg.animation.played);
        Assert.True(top == null && spmaster.robotdie && spmaster.levelend && !bottom.animation.playing);
        Assert.Equal((1, new Vector3(-69.69f, -163.52f, -65.39f)), (Clones("fire"), Clone("death").transform.position));
        Host.Run(3);
        Assert.True(g.fade.animation.playing);
    }

    [Fact]
    public void HitsFlashTheLightAndSmokeFromSixtyPercent()
    {
        robokill rk = Robot();
        Hit(rk);
        Host.Frame();
        Assert.True(lt.light.enabled);
        Assert.Equal(0.33f, Hud(hud));
        Host.Frame();
        Assert.False(lt.light.enabled);
        for (int i = 0; i < 2; i++) Hit(rk);
        Assert.False(rk.part.playing);
        Hit(rk);
        Assert.True(rk.part.playing);
        Hit(rk);
        Hit(rk);
        Host.Run(5);
        Assert.True(spmaster.robotdie && top == null);
        Assert.False(spmaster.levelend || g.fade.animation.playing);
    }

    [Fact]
    public void WeakPointKillsTheRobotPastItsLimit()
    {
        GameObject robot = Go("robot"), weak = Go("laser", robot);
        weak.transform.position = new Vector3(0, 10, 0);
        var lk = Host.Add<laserkill>(weak, l => { l.death = Go("boom"); l.parent = robot; l.robohitlimit = 3; });
        Host.Frame();
        for (int i = 0; i < 3; i++) Hit(lk);
        Host.Run(2);
        Assert.True(robot != null && !spmaster.robotdie);
        Hit(lk);
        Hit(lk);
        Host.Run(0.9f);
        Assert.True(robot != null);
        Host.Run(0.2f);
        Assert.True(robot == null && spmaster.robotdie);
        Assert.Equal((1, new Vector3(0, 5, 0)), (Clones("boom"), Clone("boom").transform.position));
    }

    [Fact]
    public void RobotTurnsToTheZoneThePlayerIsInAndAnswersATouch()
    {
        GameObject robot = Go<Animation>("robot"), player = Go("p", null, "Player");
        Host.Add<AudioSource>(robot);
        robolook look = Host.Add<robolook>(robot);
        robot.animation.Play("idle1");
        Component[] zones = { Host.Add<lookcol>(Go("z1"), z => z.robolook = look), Host.Add<lookcol2>(Go("z2"), z => z.robolook = look),
            Host.Add<lookcol3>(Go("z3"), z => z.robolook = look), Host.Add<lookcol4>(Go("z4"), z => z.robolook = look) };
        var touch = Host.Add<robohit>(Go("touch"), h => { h.robotop = robot; h.anim = "punch"; });
        Host.Frame();
        (int zone, string msg, string[] turn)[] path = {
            (1, "OnTriggerEnter", new[] { "turn1", "idle2" }), (3, "OnTriggerStay", new[] { "turn11", "idle1", "turn8", "idle4" }),
            (0, "OnTriggerStay", new[] { "turn4", "idle1" }), (2, "OnTriggerEnter", new[] { "turn1", "idle2", "turn2", "idle3" }) };
        foreach (var p in path)
        {
            robot.animation.played.Clear();
            Host.Trigger(zones[p.zone].gameObject, p.msg, player);
            Host.Run(7);
            Assert.Equal(p.turn, robot.animation.played);
        }
        Host.Trigger(touch.gameObject, "OnTriggerEnter", player);
        Assert.Equal(("punch", 1, "punch"), (robot.animation.clip, robot.audio.plays, touch.theanim));
        Host.Run(4);
        Assert.Equal("roboidle", touch.theanim);
    }
}
