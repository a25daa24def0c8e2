using System.Linq;
using UnityEngine;
using Xunit;

public class BossesTwoSeaMonsterTests : BossesTwoScene
{
    GameObject boss, hud, msg, explo;
    hitfish[] zones;
    gems g;

    void Monster(int pairs, float bosshitlimit)
    {
        g = Gems();
        boss = Go("monster");
        hud = Go<Renderer>("hud");
        msg = Go<Animation>("msg");
        explo = Go("explo");
        Host.Add<fishdieroto>(explo);
        Host.Add<Rigidbody>(explo, r => r.useGravity = false);
        Host.Add<fishdieparts>(explo, p => p.die = true);
        GameObject xplo = Go("xplo");
        zones = Enumerable.Range(0, pairs * 2).Select(i =>
        {
            GameObject z = Go<AudioSource>("zone" + i, boss);
            Host.Add<ParticleSystem>(z);
            return Host.Add<hitfish>(z, h =>
            {
                h.hitlimit = 2; h.bosshitlimit = bosshitlimit; h.gemlimit = 3; h.ttlbosses = 1; h.whichdragon = 1;
                h.other = g; h.hud = hud; h.message = msg; h.parenty = boss; h.explo = explo; h.xplo = xplo;
                h.diepivot = z.transform; h.part = z.GetComponent<ParticleSystem>(); h.damage1 = Go<Renderer>("dmg", z);
                h.damage1.renderer.enabled = false;
            });
        }).ToArray();
        for (int i = 0; i < zones.Length; i++) zones[i].otherfishhit = zones[i ^ 1];
        Host.Frame();
    }

    [Fact]
    public void SeaMonsterDiesWithItsZonePairAndEndsTheLevel()
    {
        Monster(1, 1);
        spmaster.gemcount = 3;
        spmaster.level = 10;
        boss.transform.eulerAngles = new Vector3(0, 90, 0);
        Hit(zones[0]);
        Hit(zones[0], "OnTriggerExit");
        Host.Run(0.1f);
        Assert.Equal((1, 1, 11, true), (spmaster.bosskills, spmaster.enemykill, spmaster.level, spmaster.levelend));
        Assert.Equal(90, spmaster.fishroto, 1);
        Assert.Contains("message2", msg.animation.played);
        GameObject piece = Clone("explo");
        Assert.Equal(90, piece.transform.eulerAngles.y, 1);
        Host.Run(3);
        Assert.True(g.fade.animation.playing);
        Assert.True(boss == null);
        Assert.True(piece.rigidbody.velocity.y < 0);
        Host.Run(3);
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
    }

    [Fact]
    public void ZonesCountHitsAndFinishTheirPartner()
    {
        Monster(2, 2);
        Hit(zones[0]);
        Host.Frame();
        Assert.InRange(zones[0].audio.pitch, 0.8f, 1);
        Assert.Equal((1, 0.33f, 0), (zones[0].audio.plays, Hud(hud), spmaster.bosshits));
        Hit(zones[0], "OnTriggerExit");
        Host.Run(0.1f);
        Assert.Equal((0.66f, 1, 0), (Hud(hud), spmaster.bosshits, spmaster.bosskills));
        Assert.True(zones[1].end && zones[1].part.playing && zones[1].damage1.renderer.enabled);
        Hit(zones[1]);
        Assert.Equal((3f, 0), (zones[1].a, zones[1].audio.plays));
        Assert.True(boss != null);
        Hit(zones[3]);
        Hit(zones[3]);
        Host.Run(0.1f);
        Assert.Equal((2, 1, false), (spmaster.bosshits, spmaster.bosskills, spmaster.levelend));
        Assert.True(boss == null);
    }

    [Fact]
    public void AttacksComeOneAtATimeWithTheirMarkerUntilAKill()
    {
        GameObject mon = Go<Animation>("dw"), rocks = Go<Animation>("rocks"), roar = Go<AudioSource>("roar");
        GameObject marker = Go<Renderer>("marker"), player = Go("target"), leaper = Go<Animation>("fish");
        Host.Add<AudioSource>(mon);
        marker.renderer.material.color = new Color(1, 1, 1, 0);
        mon.animation["fish1"].length = 4;
        rocks.animation["searock1"].length = rocks.animation["searock2"].length = 1.5f;
        mon.transform.position = new Vector3(0, -20, 0);
        player.transform.position = new Vector3(30, 5, -300);
        Transform[] t = Enumerable.Range(1, 3).Select(i => { var o = Go("t" + i); o.transform.position = new Vector3(i, 0, i * 10); return o.transform; }).ToArray();
        var tt = Host.Add<targetoverlayfollowfish>(marker, x => { x.target01 = t[0]; x.target02 = t[1]; x.target03 = t[2]; });
        var mouth = Host.Add<firefishmissile>(Go("mouth"), f => f.missile = Go("fishmissile"));
        Host.Add<dw>(mon, d => { d.target = player.transform; d.myt = mon.transform; d.speedy = 1; d.f2 = rocks; d.roar = roar; d.missile = mouth; d.tt = tt; d.delay1 = d.delay2 = d.delay3 = 0.2f; });
        Host.Add<fish>(leaper, f => { f.target = player.transform; f.myt = leaper.transform; });
        var seen = new System.Collections.Generic.HashSet<string>();
        float alpha = 0;
        for (int f = 0; f < 4000; f++)
        {
            Host.Frame();
            string[] on = new[] { "fish1", "searock1", "searock2" }.Where(c => (c == "fish1" ? mon : rocks).animation.IsPlaying(c)).ToArray();
            Assert.True(on.Length <= 1);
            if (on.Length == 0) continue;
            seen.Add(on[0]);
            Assert.Equal(t[on[0] == "fish1" ? 0 : on[0] == "searock1" ? 1 : 2], tt.target);
            Assert.Equal((tt.target.position.x, tt.target.position.z), (marker.transform.position.x, marker.transform.position.z));
            if (on[0] == "fish1") Assert.Equal(new Vector3(30, -20, -300), mon.transform.position);
            alpha = Mathf.Max(alpha, marker.renderer.material.color.a);
        }
        Assert.Equal(3, seen.Count);
        Assert.InRange(alpha, 0.45f, 0.5f);
        Assert.Equal(mon.animation.played.Count(c => c == "fish1"), Clones("fishmissile"));
        Assert.True(roar.audio.plays > 0);
        Assert.Equal(new Vector3(30, 0, 700), leaper.transform.position);
        spmaster.bosskills = 1;
        int attacks = mon.animation.played.Count + rocks.animation.played.Count;
        Host.Run(20);
        Assert.Equal(attacks, mon.animation.played.Count + rocks.animation.played.Count);
    }

    [Fact]
    public void FishMissileHomesDivesAndBlowsUpOnWhatItHits()
    {
        spmaster.level = 14;
        GameObject target = Go("target", null, "target"), xplo = Go("xplo"), spl = Go("spl");
        target.transform.position = new Vector3(100, 0, 0);
        fishmissile M() => Host.Add<fishmissile>(Go<Renderer>("fm"), f => { Host.Add<Rigidbody>(f.gameObject, r => r.useGravity = false); f.xplo = xplo; f.splash = spl; });
        fishmissile a = M(), b = M();
        Host.Frame();
        Assert.Equal((2f, 0.1f), (a.rigidbody.drag, a.rigidbody.mass));
        Hit(a, tag: "world");
        Host.Run(1);
        Assert.True(Vector3.Dot(a.transform.forward, (target.transform.position - a.transform.position).normalized) > 0.99f);
        Host.Run(1.1f);
        Hit(b, tag: "floor");
        Hit(a, tag: "world");
        Host.Frame();
        Assert.Equal((1, 1), (Clones("xplo"), Clones("spl")));
        Assert.True(a == null && b != null && !b.renderer.enabled);
        Host.Run(4.5f);
        Assert.True(b.rigidbody.velocity.y < 0);
        Host.Run(9);
        Assert.True(b == null);
    }
}
