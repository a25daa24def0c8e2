using UnityEngine;
using Xunit;

public class BossesTwoRobotTests : BossesTwoScene
{
    GameObject top, bottom;
    robokill rk;

    void Robot(int gemlimit)
    {
        (top, bottom) = (Go<Animation>("top"), Go<Animation>("bottom"));
        bottom.animation.Play("walk");
        rk = Host.Add<robokill>(Go("robokill"), r =>
        {
            r.lt = lt; r.hud = hud; r.message = msg; r.robotop = top; r.robobottom = bottom; r.death = Go<robodeathstart>("death"); r.fire = Go("fire");
            r.part = Host.Add<ParticleSystem>(r.gameObject); r.robohitlimit = 5; r.gemlimit = gemlimit; r.ttlbosses = 1; r.other = g;
        });
        Run();
    }

    [Fact]
    public void RobotFlashesAndSmokesThenDiesPastItsHitLimitAndTheLevelEnds()
    {
        Robot(0);
        Hit(rk, 3);
        Run();
        Assert.Equal((true, 0.33f, false), (lt.light.enabled, Hud(), rk.part.playing));
        Run();
        Assert.False(lt.light.enabled);
        Hit(rk);
        Assert.True(rk.part.playing);
        Hit(rk, 2);
        Assert.Equal((0.66f, 1), (Hud(), spmaster.bosskills));
        Run(1.1f);
        Assert.True(msg.animation.clip == "message2" && top == null && spmaster.robotdie && spmaster.levelend && !bottom.animation.playing);
        Assert.Equal((1, new Vector3(-69.69f, -163.52f, -65.39f)), (Clones("fire"), Clone("death").position));
        Run(3);
        Assert.True(fade.animation.playing);
    }

    [Fact]
    public void WithoutTheGemsTheRobotDiesAndTheLevelGoesOn()
    {
        Robot(1);
        Hit(rk, 6);
        Run(5);
        Assert.True(spmaster.robotdie && !spmaster.levelend && !fade.animation.playing);
    }

    [Fact]
    public void WeakPointKillsTheRobotASecondAfterItsLimit()
    {
        GameObject robot = Go("robot"), weak = Go("laser", robot);
        weak.transform.position = new Vector3(0, 10, 0);
        var lk = Host.Add<laserkill>(weak, l => (l.death, l.parent, l.robohitlimit) = (Go("boom"), robot, 3));
        Run();
        Hit(lk, 5);
        Run(0.9f);
        Assert.True(robot != null && !spmaster.robotdie);
        Run(0.2f);
        Assert.True(robot == null && spmaster.robotdie && Clones("boom") == 1 && Clone("boom").position == new Vector3(0, 5, 0));
    }

    [Fact]
    public void RobotTurnsToTheZoneThePlayerIsInAndAnswersATouch()
    {
        GameObject robot = Go<AudioSource>("robot"), p = Go("p", null, "Player");
        Animation anim = Host.Add<Animation>(robot);
        robolook look = Host.Add<robolook>(robot);
        anim.Play("idle1");
        Component[] zones = { Host.Add<lookcol>(Go("z")), Host.Add<lookcol2>(Go("z")), Host.Add<lookcol3>(Go("z")), Host.Add<lookcol4>(Go("z")) };
        foreach (Component z in zones) z.GetType().GetField("robolook").SetValue(z, look);
        var touch = Host.Add<robohit>(Go("touch"), h => (h.robotop, h.anim) = (robot, "punch"));
        Run();
        foreach (var (zone, stay, turns) in new[] { (1, false, "turn1 idle2"), (3, true, "turn11 idle1 turn8 idle4"), (0, true, "turn4 idle1"), (2, false, "turn1 idle2 turn2 idle3") })
        {
            anim.played.Clear();
            Host.Trigger(zones[zone].gameObject, stay ? "OnTriggerStay" : "OnTriggerEnter", p);
            Run(7);
            Assert.Equal(turns, string.Join(" ", anim.played));
        }
        Host.Trigger(touch.gameObject, "OnTriggerEnter", p);
        Assert.Equal(("punch", 1, "punch"), (anim.clip, robot.audio.plays, touch.theanim));
        Run(4);
        Assert.Equal("roboidle", touch.theanim);
    }
}
