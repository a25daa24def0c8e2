using System;
using System.Linq;
using UnityEngine;
using Xunit;

// A boss scene: HUD, message, explosions and the player's gems; zones are parts of a boss.
public abstract class BossesOneScene : SceneTest, IDisposable
{
    protected GameObject hud, msg, xplo, explo;
    protected gems gm;

    protected BossesOneScene()
    {
        hud = With<Renderer>("hud");
        msg = With<Animation>("msg");
        xplo = Go("xplo");
        explo = Go("explo");
        GameObject fade = With<Animation>("fade"), p = Go("player", "Player");
        Host.Add<Renderer>(fade);
        Host.Add<Rigidbody>(p);
        gm = Host.Add<gems>(p, g => { g.fade = fade; g.howmanygems = 1; });
    }

    public void Dispose() { Assert.DoesNotContain(Host.log, l => l.StartsWith("Exception")); }

    protected static GameObject Go(string n, string tag = "Untagged", GameObject parent = null) { return Host.Create(n, tag, parent); }

    protected static GameObject With<T>(string n, GameObject parent = null) where T : Component, new()
    {
        GameObject g = Go(n, "Untagged", parent);
        Host.Add<T>(g);
        return g;
    }

    protected T Zone<T>(GameObject boss, params object[] kv) where T : MonoBehaviour, new()
    {
        GameObject z = With<Renderer>("zone", boss);
        object[] all = new object[] { "part", Host.Add<ParticleSystem>(z), "message", msg, "parenty", boss, "xplo", xplo,
            "explo", explo, "hud", hud, "other", gm }.Concat(kv).ToArray();
        return Host.Add<T>(z, c =>
        {
            for (int i = 0; i < all.Length; i += 2)
            {
                var f = typeof(T).GetField((string)all[i]);
                if (f != null) f.SetValue(c, all[i + 1] is IConvertible ? Convert.ChangeType(all[i + 1], f.FieldType) : all[i + 1]);
            }
        });
    }

    // The scene's first frame (the gems' Awake clears the count), then the gems taken.
    protected static void Begin(int gemsTaken) { Host.Frame(); spmaster.gemcount = gemsTaken; }

    protected static void Enter(Component z, string msg = "OnTriggerEnter", string tag = "missile") { Host.Trigger(z.gameObject, msg, Go("m", tag)); }

    // A missile passes through the zone; the zone's check runs its frames.
    protected static void Hit(Component z)
    {
        Enter(z);
        Enter(z, "OnTriggerExit");
        for (int i = 0; i < 4; i++) Host.Frame();
    }

    protected float Hud() { return hud.renderer.material.mainTextureOffset.x; }
    protected string Msg() { return msg.animation.played.LastOrDefault(); }
}

public class BossesOneAirshipTests : BossesOneScene
{
    [Fact]
    public void AirshipFallsAtEightZonesAndEndsTheLevelThroughGems()
    {
        GameObject ship = Go("ship");
        hitairship[] zones = Enumerable.Range(0, 8).Select(i => Zone<hitairship>(ship, "hitlimit", 2, "gemlimit", 1)).ToArray();
        Begin(1);
        Enter(zones[0]);
        Host.Frame();
        Assert.Equal(0.33f, Hud());
        foreach (hitairship z in zones.Take(7)) Hit(z);
        Assert.Equal(7, spmaster.airshiphits);
        Assert.Equal(0.66f, Hud());
        Assert.True(zones[0].part.playing);
        Assert.NotNull(GameObject.Find("xplo(Clone)"));
        Assert.True(ship && Msg() == null);
        Hit(zones[7]);
        Assert.False(ship);
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal("message2", Msg());
        Assert.NotNull(GameObject.Find("explo(Clone)"));
        Host.Run(6.1f);
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
    }

    [Fact]
    public void ZoneCountsMissilesOnlyOnceAndNoGemsKeepTheLevel()
    {
        GameObject ship = Go("ship");
        hitairship[] zones = Enumerable.Range(0, 8).Select(i => Zone<hitairship>(ship, "hitlimit", 2, "gemlimit", 1)).ToArray();
        Begin(0);
        Enter(zones[0], tag: "Untagged");
        Enter(zones[0]);
        Host.Frame();
        Assert.Equal(0, spmaster.airshiphits);
        Hit(zones[0]);
        Hit(zones[0]);
        Assert.Equal(1, spmaster.airshiphits);
        foreach (hitairship z in zones.Skip(1)) Hit(z);
        Assert.False(ship);
        Host.Run(7);
        Assert.False(spmaster.levelend);
        Assert.Empty(Host.levelsLoaded);
    }

    [Fact]
    public void SecondAirshipFallsAtElevenZones()
    {
        GameObject ship = Go("ship2");
        hitdragon2[] zones = Enumerable.Range(0, 11).Select(i => Zone<hitdragon2>(ship, "hitlimit", 2)).ToArray();
        Begin(0);
        foreach (hitdragon2 z in zones.Take(10)) Hit(z);
        Assert.Equal(10, spmaster.airshiphits2);
        Assert.True(ship && Msg() == null);
        Hit(zones[10]);
        Assert.False(ship);
        Assert.Equal("message2", Msg());
        Assert.NotNull(GameObject.Find("explo(Clone)"));
    }

    [Fact]
    public void NavigatorsSteerAtTheirTargets()
    {
        GameObject a = Go("a"), b = Go("b"), target = Go("t"), aim = Go("aim"), aim2 = Go("aim2"), near = Go("near");
        Host.Add<Rigidbody>(a, r => r.useGravity = false);
        near.transform.position = new Vector3(50, 0, 0);
        var nav = Host.Add<airshipnavigator>(a, n => { n.target = target.transform; n.thetarget = aim.transform; n.thetarget2 = near.transform; n.speed = 50; });
        Host.Add<airshipnavigator2>(b, n => { n.target = target.transform; n.thetarget = aim2.transform; n.speed = 50; n.rotSpeed = 1; });
        target.transform.position = new Vector3(100, 50, 500);
        Host.Frame();
        Assert.Equal(1, a.rigidbody.drag);
        Assert.Equal(target.transform.position, aim.transform.position);
        Assert.Equal(0, b.transform.forward.y, 4);
        Assert.True(b.transform.forward.x > 0.19f);
        target.transform.position = new Vector3(-90, 0, 0);
        spmaster.planeisdestroyed = true;
        Host.Frame();
        Assert.Equal(55, a.rigidbody.drag);
        Assert.Equal(1, a.transform.forward.x, 4);
        Assert.True(b.transform.forward.x > 0.15f);
    }
}

public class BossesOneB52Tests : BossesOneScene
{
    GameObject plane, vm, root, bigx;
    dieplane die;
    dragondieparts[] parts;

    public BossesOneB52Tests()
    {
        plane = With<Renderer>("b52");
        vm = With<AudioSource>("vm");
        root = With<Animation>("path");
        bigx = With<ParticleSystem>("bigx");
        Host.Add<Rigidbody>(plane, r => r.isKinematic = true);
        Host.Add<b52pathspeed>(root, p => { p.speedy1 = 1; p.speedy2 = 2; p.speedy3 = 3; });
        parts = Enumerable.Range(0, 10).Select(i => Host.Add<dragondieparts>(With<Rigidbody>("part", plane), d => d.col = With<Collider>("col"))).ToArray();
        die = Host.Add<dieplane>(plane, d =>
        {
            d.shooter1 = Go("gun");
            d.root = root;
            d.vm = vm;
            d.bigx = bigx.GetComponent<ParticleSystem>();
            for (int i = 0; i < 10; i++) typeof(dieplane).GetField("otherscript" + (i + 1)).SetValue(d, parts[i]);
        });
        vm.transform.localPosition = new Vector3(0, 5, 0);
    }

    hitb52 Zone() { return Zone<hitb52>(plane, "hitlimit", 2, "bosshitlimit", 2, "gemlimit", 1, "ttlbosses", 1, "otherscript", die); }

    [Fact]
    public void B52FallsAtItsHitLimitBreaksUpOnTheFloorAndEndsTheLevel()
    {
        hitb52 z1 = Zone(), z2 = Zone();
        Begin(1);
        Assert.Equal(2, root.animation["path2"].speed);
        Hit(z1);
        Assert.Equal(1, spmaster.bosshits);
        Assert.True(plane.rigidbody.isKinematic);
        Hit(z2);
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal(1, spmaster.enemykill);
        Assert.Null(GameObject.Find("gun"));
        Host.Run(1);
        Assert.True(plane.rigidbody.velocity.y < -5);
        Host.Trigger(plane, "OnTriggerEnter", Go("f", "floor"));
        Host.Frame();
        Assert.False(plane.renderer.enabled);
        Assert.True(vm.audio.playing && bigx.GetComponent<ParticleSystem>().playing);
        Assert.Equal(0, vm.transform.localPosition.y);
        Assert.All(parts, p => Assert.True(p.rigidbody.velocity.z < -20));
        Assert.Equal(0.0001f, root.animation["path3"].speed);
        Host.Run(5);
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
        Assert.Null(Msg());
    }

    [Fact]
    public void B52WithoutGemsShowsTheMessageAfterFourSeconds()
    {
        hitb52 z = Zone(), z2 = Zone();
        Begin(0);
        Host.Trigger(plane, "OnTriggerEnter", Go("w", "world"));
        Hit(z);
        Hit(z);
        Assert.Equal(1, spmaster.bosshits);
        Assert.True(plane.renderer.enabled);
        Hit(z2);
        Host.Run(3.8f);
        Assert.Null(Msg());
        Host.Run(0.2f);
        Assert.Equal("message2", Msg());
        Host.Run(5);
        Assert.Empty(Host.levelsLoaded);
    }

    [Fact]
    public void B52FliesItsWaypointsAndTriggerTagsPickTheClips()
    {
        GameObject a = Go("wa"), b = Go("wb");
        a.transform.position = new Vector3(100, 0, 0);
        b.transform.position = new Vector3(0, 0, 100);
        Host.Add<b52nav>(plane, n => { n.targetroto = new[] { a, b }; n.speed = 50; });
        GameObject n2 = With<Animation>("nav2"), n3 = With<Animation>("nav3");
        Host.Add<Rigidbody>(n3, r => r.useGravity = false);
        n3.transform.position = new Vector3(0, 200, 0);
        var nav2 = Host.Add<b52nav2>(n2, n => n.taggy = "");
        var nav3 = Host.Add<b52nav3>(n3);
        Host.Frame();
        Assert.Equal(1, plane.transform.forward.x, 4);
        Assert.True(n3.rigidbody.velocity.y < 0);
        Host.Trigger(n2, "OnTriggerEnter", Go("l", "left"));
        Host.Trigger(n3, "OnTriggerEnter", Go("r", "right"));
        Host.Frame();
        Assert.Equal("left", n2.animation.clip);
        Assert.Equal(0.5f, n2.animation["left"].speed);
        Assert.Equal("right", n3.animation.clip);
        Host.Trigger(n2, "OnTriggerEnter", Go("u", "up"));
        Host.Trigger(n3, "OnTriggerEnter", Go("u", "up"));
        Host.Run(1);
        Assert.True(nav2.goup && nav3.goup && nav2.x < -4);
        Assert.InRange(n3.transform.eulerAngles.x, 340, 355);
        Assert.Equal("left", n2.animation.clip);
        Host.Run(6.1f);
        Assert.Equal(1, plane.transform.forward.z, 4);
        Assert.True(nav2.goup && !nav3.goup && !nav3.able);
        Host.Run(3);
        Assert.False(nav2.goup);
    }

    [Fact]
    public void MineAimsAtThePlayerFliesAndGoes()
    {
        gm.transform.position = new Vector3(100, 0, 0);
        GameObject mine = Go("mine");
        Host.Add<Rigidbody>(mine, r => r.useGravity = false);
        Host.Add<b52mine>(mine);
        Host.Frame();
        Assert.Equal(1, mine.transform.forward.x, 4);
        Assert.Equal(100, mine.rigidbody.velocity.x, 3);
        Host.Run(10);
        Assert.False(mine);
    }
}

public class BossesOneCyclopsTests : BossesOneScene
{
    GameObject cyc, glo;

    public BossesOneCyclopsTests()
    {
        cyc = Go("cyclops");
        glo = With<ParticleSystem>("glow");
    }

    hitcyclops Zone() { return Zone<hitcyclops>(cyc, "hitlimit", 2, "bosshitlimit", 2, "gemlimit", 1, "glo", glo.GetComponent<ParticleSystem>()); }

    [Fact]
    public void CyclopsFallsAtItsHitLimitAndEndsTheLevel()
    {
        hitcyclops z1 = Zone(), z2 = Zone();
        Begin(1);
        Hit(z1);
        Assert.Equal(0.66f, Hud());
        Assert.True(glo.GetComponent<ParticleSystem>().playing);
        Host.Run(1);
        Assert.False(glo.GetComponent<ParticleSystem>().playing);
        Assert.Equal(1, spmaster.bosshits);
        Hit(z2);
        Assert.False(cyc);
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal(1, spmaster.enemykill);
        Assert.Equal("message2", Msg());
        Host.Run(6.1f);
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
    }

    [Fact]
    public void CyclopsWithoutGemsAsksForMore()
    {
        hitcyclops z1 = Zone(), z2 = Zone();
        Begin(0);
        Hit(z1);
        Hit(z2);
        Assert.Equal("message2", Msg());
        Assert.Contains("boss dead get more gems", Host.log);
        Host.Run(7);
        Assert.Empty(Host.levelsLoaded);
    }

    [Fact]
    public void AttackZonesStartOneAttackAtATimeWhileThePlayerIsIn()
    {
        Host.Add<Animation>(cyc);
        var nav = Host.Add<cyclopsnav2>(cyc);
        cyc.animation["attackfront"].length = 1;
        GameObject player = gm.gameObject, f = Go("front"), l = Go("left"), r = Go("right");
        Host.Add<attackfront>(f, a => a.otherscript = nav);
        Host.Add<attackleft>(l, a => a.otherscript = nav);
        Host.Add<attackright>(r, a => a.otherscript = nav);
        Host.Frame();
        Host.Trigger(r, "OnTriggerStay", Go("m", "missile"));
        Assert.Empty(cyc.animation.played);
        Host.Trigger(f, "OnTriggerEnter", player);
        Host.Trigger(l, "OnTriggerStay", player);
        Host.Run(0.5f);
        Host.Trigger(r, "OnTriggerStay", player);
        Assert.Equal(new[] { "attackfront" }, cyc.animation.played);
        Host.Run(0.52f);
        Host.Trigger(l, "OnTriggerStay", player);
        Assert.Equal("attackleft", cyc.animation.clip);
    }

    [Fact]
    public void LaserSweepsTogglesWithItsSoundAndReachesWhatItHits()
    {
        GameObject laser = With<AudioSource>("laser"), wall = With<Collider>("wall");
        wall.transform.position = new Vector3(0, 0, 100);
        wall.transform.localScale = new Vector3(1000, 1000, 10);
        Host.Add<cyclaserline2>(laser, l => l.offset = 0.1f);
        Host.Run(0.04f);
        Assert.InRange(laser.transform.localScale.z, 8.0f, 8.3f);
        Host.Run(1.96f);
        Assert.Equal(40, laser.transform.localEulerAngles.x, 3);
        Host.Run(1.04f);
        Assert.False(laser.audio.playing);
        Assert.Equal(Vector3.zero, laser.transform.localScale);
        wall.tag = "stay";
        Host.Run(3);
        Assert.Equal(1, laser.audio.plays);
        Assert.Equal(new Vector3(0.00469f, 0.0892f, 1), laser.transform.localScale);
        Host.Run(1.96f);
        Assert.Equal(350, laser.transform.localEulerAngles.x, 3);
    }

    [Fact]
    public void ExplosionBurstsSpawnsTheSecondAndStops()
    {
        GameObject x = With<ParticleSystem>("x"), fire = With<ParticleSystem>("fire"), second = Go("second");
        Host.Add<cycexplosion>(cyc, e => { e.xplo = x.GetComponent<ParticleSystem>(); e.fire = fire.GetComponent<ParticleSystem>(); e.xplo2 = second; });
        Host.Frame();
        Host.Send(cyc, "cycparts");
        Assert.True(x.GetComponent<ParticleSystem>().playing && fire.GetComponent<ParticleSystem>().playing);
        Host.Run(0.34f);
        Assert.NotNull(GameObject.Find("second(Clone)"));
        Assert.True(x.GetComponent<ParticleSystem>().playing);
        Host.Run(0.34f);
        Assert.False(x.GetComponent<ParticleSystem>().playing);
        Assert.True(fire.GetComponent<ParticleSystem>().playing);
    }
}
