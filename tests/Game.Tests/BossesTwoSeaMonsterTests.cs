using System.Linq;
using UnityEngine;
using Xunit;

public class BossesTwoSeaMonsterTests : BossesTwoScene
{
    GameObject boss;
    hitfish[] z;

    void Monster(float gemlimit)
    {
        boss = Go("monster");
        GameObject explo = Go<fishdieroto>("explo"), xplo = Go("xplo");
        Host.Add<Rigidbody>(explo).useGravity = false;
        Host.Add<fishdieparts>(explo).die = true;
        z = Enumerable.Range(0, 4).Select(i => Host.Add<hitfish>(Go<AudioSource>("z", boss), h =>
        {
            h.hitlimit = h.bosshitlimit = 2; h.gemlimit = gemlimit; h.ttlbosses = h.whichdragon = 1; h.other = g; h.hud = hud; h.message = msg;
            h.parenty = boss; h.explo = explo; h.xplo = xplo; h.diepivot = boss.transform; h.part = Host.Add<ParticleSystem>(h.gameObject);
        })).ToArray();
        for (int i = 0; i < 4; i++) z[i].otherfishhit = z[i ^ 1];
        Run();
    }

    [Fact]
    public void SeaMonsterDiesWhenTwoZonePairsAreSpentAndEndsTheLevel()
    {
        Monster(0);
        spmaster.level = 10;
        boss.transform.eulerAngles = new Vector3(0, 90, 0);
        Hit(z[0]);
        Run();
        Assert.InRange(z[0].audio.pitch, 0.8f, 1);
        Assert.Equal((1, 0.33f), (z[0].audio.plays, Hud()));
        Hit(z[0], 1, "OnTriggerExit");
        Hit(z[1]);
        Run(0.1f);
        Assert.Equal((0.66f, 1, 3f, 0, true, 0), (Hud(), spmaster.bosshits, z[1].a, z[1].audio.plays, z[1].part.playing, spmaster.bosskills));
        Hit(z[3], 2);
        Run(0.1f);
        Assert.Equal((1, 1, 11, true, "message2"), (spmaster.bosskills, spmaster.enemykill, spmaster.level, spmaster.levelend, msg.animation.clip));
        Assert.Equal(90, spmaster.fishroto, 1);
        Assert.Equal(90, Clone("explo").eulerAngles.y, 1);
        Run(3);
        Assert.True(fade.animation.playing && boss == null && Clone("explo").rigidbody.velocity.y < 0);
        Run(3);
        Assert.Equal("score", Host.levelsLoaded.Single());
    }

    [Fact]
    public void WithoutTheGemsTheSeaMonsterDiesAndTheLevelGoesOn()
    {
        Monster(1);
        Hit(z[0], 2);
        Run(0.1f);
        Hit(z[2], 2);
        Run(4);
        Assert.Equal((true, 1, false, false), (boss == null, spmaster.bosskills, spmaster.levelend, fade.animation.playing));
    }

    [Fact]
    public void AttacksComeOneAtATimeWithTheirMarkerUntilAKill()
    {
        GameObject mon = Go<AudioSource>("dw"), marker = Go<Renderer>("marker"), p = Go("p"), leaper = Go<Animation>("fish");
        Animation anim = Host.Add<Animation>(mon), rock = Host.Add<Animation>(Go("rocks"));
        anim["fish1"].length = 4;
        rock["searock1"].length = rock["searock2"].length = 1.5f;
        p.transform.position = new Vector3(30, 5, -300);
        Transform[] t = { Go("t").transform, Go("t").transform, Go("t").transform };
        for (int i = 0; i < 3; i++) t[i].position = new Vector3(i, 0, i);
        var tt = Host.Add<targetoverlayfollowfish>(marker, x => (x.target01, x.target02, x.target03) = (t[0], t[1], t[2]));
        Host.Add<dw>(mon, d => { d.target = p.transform; d.myt = mon.transform; d.speedy = 1; d.f2 = rock.gameObject; d.roar = Go<AudioSource>("roar"); d.tt = tt;
            d.missile = Host.Add<firefishmissile>(Go("mouth"), f => f.missile = Go("fishmissile")); });
        Host.Add<fish>(leaper, f => (f.target, f.myt) = (p.transform, leaper.transform));
        var seen = new System.Collections.Generic.HashSet<int>();
        for (int f = 0; f < 4000; f++)
        {
            Run();
            int[] on = Enumerable.Range(0, 3).Where(i => i == 0 ? anim.IsPlaying("fish1") : rock.IsPlaying("searock" + i)).ToArray();
            Assert.True(on.Length <= 1);
            foreach (int i in on) Assert.Equal((true, t[i].position), (seen.Add(i) | i > 0 || mon.transform.position == new Vector3(30, 0, -300), marker.transform.position));
        }
        Assert.Equal((3, new Vector3(30, 0, 700), anim.played.Count), (seen.Count, leaper.transform.position, Clones("fishmissile")));
        spmaster.bosskills = 1;
        int attacks = anim.played.Count + rock.played.Count;
        Run(20);
        Assert.Equal(attacks, anim.played.Count + rock.played.Count);
    }

    [Fact]
    public void FishMissileHomesDivesAndBlowsUpOnWhatItHits()
    {
        spmaster.level = 14;
        Go("target", null, "target").transform.position = new Vector3(100, 0, 0);
        fishmissile[] m = Enumerable.Range(0, 2).Select(i => Host.Add<fishmissile>(Go<Renderer>("fm"), f => { Host.Add<Rigidbody>(f.gameObject).useGravity = false; f.xplo = Go("xplo"); f.splash = Go("spl"); })).ToArray();
        Run();
        Assert.Equal((2f, 0.1f), (m[0].rigidbody.drag, m[0].rigidbody.mass));
        Hit(m[0], 1, tag: "world");
        Run(1);
        Assert.True(Vector3.Dot(m[0].transform.forward, (new Vector3(100, 0, 0) - m[0].transform.position).normalized) > 0.99f);
        Run(1.1f);
        Hit(m[0], 1, tag: "world");
        Hit(m[1], 1, tag: "floor");
        Run();
        Assert.Equal((1, 1, true, false), (Clones("xplo"), Clones("spl"), m[0] == null, m[1].renderer.enabled));
        Run(4.5f);
        Assert.True(m[1].rigidbody.velocity.y < 0);
        Run(9);
        Assert.True(m[1] == null);
    }
}
