/*
 * Runs the first set of boss scenes as xunit tests on the Host scene driver. BossesOneScene builds
 * what every boss shares: a HUD, a message, two explosion templates and a Player-tagged object
 * carrying gems and an end fade. Its helpers create objects, attach hit zones whose public fields
 * are set by reflection, and feed trigger messages and frames. The zone tests add a boss, build
 * zones under it, call Begin to run the first frame and set the gem count, then pass missiles
 * through the zones. They check spmaster's static counters, the HUD offset, message clips,
 * destroyed objects and loaded levels.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// A boss scene: HUD, message, explosions and the player's gems; zones are parts of a boss.
public abstract class BossesOneScene : SceneTest
{
    /// <summary>
    /// Every zone built by Zone gets these objects: hud as its hud field, msg as message, and xplo
    /// and explo under their own names. One HUD and one message therefore serve all zones of a
    /// boss.
    /// </summary>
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
        // The callback gives the gems component the fade object and a howmanygems of 1. The gem
        // count itself is set later by Begin through spmaster.
        gm = Host.Add<gems>(p, g => { g.fade = fade; g.howmanygems = 1; });
    }

    protected static GameObject Go(string n, string tag = "Untagged", GameObject parent = null) => Host.Create(n, tag, parent);
    /// <summary>
    /// Returns the object, not the added component, so callers reach the component through
    /// accessors such as renderer, animation or rigidbody.
    /// </summary>
    protected static GameObject With<T>(string n, GameObject parent = null) where T : Component, new() => Host.Add<T>(Go(n, "Untagged", parent)).gameObject;
    protected static ParticleSystem Particles(string n) => Host.Add<ParticleSystem>(Go(n));
    protected T[] Zones<T>(int n, GameObject boss, params object[] kv) where T : MonoBehaviour, new() => Enumerable.Range(0, n).Select(i => Zone<T>(boss, kv)).ToArray();

    /// <summary>
    /// Builds one hit zone under boss: an object with a Renderer, a ParticleSystem on it, and a
    /// component T whose public fields are filled by name from a flat name, value list. The scene
    /// defaults come first in the list and the caller's pairs after them. Pairs are applied in
    /// order, so a caller pair with the same name as a default overrides it.
    /// </summary>
    protected T Zone<T>(GameObject boss, params object[] kv) where T : MonoBehaviour, new()
    {
        GameObject z = With<Renderer>("zone", boss);
        // kv is copied into a when Zone is called, so later changes to the caller's array do not
        // reach this zone. The items at even positions must be strings, as the cast in the loop
        // requires.
        object[] a = new object[] { "part", Host.Add<ParticleSystem>(z), "message", msg, "parenty", boss, "xplo", xplo,
            "explo", explo, "hud", hud, "other", gm }.Concat(kv).ToArray();
        return Host.Add<T>(z, c =>
        {
            for (int i = 0; i < a.Length; i += 2)
            {
                var f = typeof(T).GetField((string)a[i]);
                // GetField returns null for a name T does not declare publicly, and that pair is
                // skipped. IConvertible values are changed to the field's type, so an int 2 can
                // fill a float field as 2f. Other values are set as they are.
                f?.SetValue(c, a[i + 1] is IConvertible ? Convert.ChangeType(a[i + 1], f.FieldType) : a[i + 1]);
            }
        });
    }

    // The first frame (the gems' Awake clears the count), then the gems taken.
    protected static void Begin(int gemsTaken) { Host.Frame(); spmaster.gemcount = gemsTaken; }
    /// <summary>
    /// Each call makes a new object as the other collider, tagged missile unless told otherwise, so
    /// an entry and its exit come from two different objects.
    /// </summary>
    protected static void Enter(Component z, string call = "OnTriggerEnter", string tag = "missile") => Host.Trigger(z.gameObject, call, Go("m", tag));

    // A missile passes through the zone; the zone's check runs its frames.
    protected static void Hit(Component z)
    {
        Enter(z);
        Enter(z, "OnTriggerExit");
        // Four frames after the exit let the zone's per-frame checks run before the caller asserts
        // on counters or the HUD.
        for (int i = 0; i < 4; i++) Host.Frame();
    }

    protected float Hud() => hud.renderer.material.mainTextureOffset.x;
    protected string Msg() => msg.animation.played.LastOrDefault();
}

public class BossesOneAirshipTests : BossesOneScene
{
    [Fact]
    public void AirshipFallsAtEightZonesAndEndsTheLevelThroughGems()
    {
        GameObject ship = Go("ship");
        hitairship[] zones = Zones<hitairship>(9, ship, "hitlimit", 2, "gemlimit", 1);
        Begin(1);
        // A bare entry and a single frame already move the HUD to 0.33.
        Enter(zones[0]);
        Host.Frame();
        Assert.Equal(0.33f, Hud());
        // Seven full passes on zones 0 to 6. zones[0] had already seen an entry, yet the count
        // comes to 7, one for each zone.
        foreach (hitairship z in zones.Take(7)) Hit(z);
        Assert.Equal(7, spmaster.airshiphits);
        Assert.Equal(0.66f, Hud());
        Assert.True(zones[0].part.playing && GameObject.Find("xplo(Clone)"));
        Assert.True(ship && Msg() == null);
        // zones[8] gets an entry and an exit with no frames between them. The Hit on zones[7] then
        // supplies the frames, after which the ship is expected to be gone.
        Enter(zones[8]); Enter(zones[8], "OnTriggerExit");
        Hit(zones[7]);
        Assert.False(ship);
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal("message2", Msg());
        Assert.True(GameObject.Find("explo(Clone)"));
        Host.Run(6.1f);
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
    }

    [Fact]
    public void ZonesCountMissilesOnceNoGemsKeepTheLevelAndTheSecondAirshipNeedsEleven()
    {
        GameObject ship = Go("ship"), ship2 = Go("ship2");
        hitairship[] zones = Zones<hitairship>(8, ship, "hitlimit", 2, "gemlimit", 1);
        hitdragon2[] zones2 = Zones<hitdragon2>(12, ship2, "hitlimit", 2);
        Begin(0);
        // An Untagged object is not a missile. Neither it nor a missile entry followed by one
        // frame counts a hit yet.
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
        Assert.Empty(Host.levelsLoaded);
        foreach (hitdragon2 z in zones2.Take(10)) Hit(z);
        Assert.Equal(10, spmaster.airshiphits2);
        Assert.True(ship2);
        Enter(zones2[11]); Enter(zones2[11], "OnTriggerExit");
        Hit(zones2[10]);
        Assert.False(ship2);
        // Both ships are down, yet bosskills is expected at 1.
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal(2, Host.objects.Count(o => o.name == "explo(Clone)"));
    }

    [Fact]
    public void NavigatorsSteerAtTheirTargets()
    {
        GameObject a = Go("a"), b = Go("b"), target = Go("t"), aim = Go("aim"), aim2 = Go("aim2"), near = Go("near");
        Host.Add<Rigidbody>(a, r => r.useGravity = false);
        near.transform.position = new Vector3(50, 0, 0);
        Host.Add<airshipnavigator>(a, n => { n.target = target.transform; n.thetarget = aim.transform; n.thetarget2 = near.transform; n.speed = 50; });
        Host.Add<airshipnavigator2>(b, n => { n.target = target.transform; n.thetarget = aim2.transform; n.speed = 50; n.rotSpeed = 1; });
        target.transform.position = new Vector3(100, 50, 500);
        Host.Frame();
        Assert.Equal(1, a.rigidbody.drag);
        Assert.Equal(target.transform.position, aim.transform.position);
        // b turns on the level plane only. The flattened direction (100, 0, 500) has x = 100 /
        // 509.9 ≈ 0.196, so x above 0.19 means b almost fully faces the target after one frame
        // with rotSpeed 1.
        Assert.Equal(0, b.transform.forward.y, 4);
        Assert.True(b.transform.forward.x > 0.19f);
        target.transform.position = new Vector3(-90, 0, 0);
        spmaster.planeisdestroyed = true;
        // Once planeisdestroyed is set, a's drag is expected at 55 and a faces straight along +x,
        // toward thetarget2 at (50, 0, 0). b still keeps x above 0.15, though the target now lies
        // at negative x.
        Host.Frame();
        Assert.Equal(55, a.rigidbody.drag);
        Assert.Equal(1, a.transform.forward.x, 4);
        Assert.True(b.transform.forward.x > 0.15f);
    }
}

public class BossesOneB52Tests : BossesOneScene
{
    GameObject plane, vm, root;
    ParticleSystem bigx;
    dieplane die;
    dieparts[] parts;

    public BossesOneB52Tests()
    {
        plane = With<Renderer>("b52");
        vm = With<AudioSource>("vm");
        root = With<Animation>("path");
        bigx = Particles("bigx");
        Host.Add<Rigidbody>(plane, r => r.isKinematic = true);
        Host.Add<b52pathspeed>(root, p => { p.speedy1 = 1; p.speedy2 = 2; p.speedy3 = 3; });
        parts = Enumerable.Range(0, 10).Select(i => Host.Add<dieparts>(With<Rigidbody>("part", plane), d => d.col = With<Collider>("col"))).ToArray();
        die = Host.Add<dieplane>(plane, d =>
        {
            d.shooter1 = Go("gun");
            d.root = root;
            d.vm = vm;
            d.bigx = bigx;
            // Fills dieplane's fields otherscript1 to otherscript10 by name, with part i going to
            // otherscript(i + 1).
            for (int i = 0; i < 10; i++) typeof(dieplane).GetField("otherscript" + (i + 1)).SetValue(d, parts[i]);
        });
    }

    hitb52 Zone() => Zone<hitb52>(plane, "hitlimit", 2, "bosshitlimit", 2, "gemlimit", 1, "ttlbosses", 1, "otherscript", die);

    [Fact]
    public void B52ShotDownAfter20SecondsFallsBreaksUpOnTheFloorAndEndsTheLevel()
    {
        hitb52 z1 = Zone(), z2 = Zone(), z3 = Zone();
        Begin(1);
        Host.Run(20);
        Assert.Equal(2, root.animation["path2"].speed);
        Hit(z1);
        Assert.True(plane.rigidbody.isKinematic);
        Hit(z2);
        Hit(z3);
        // The third zone's Hit is where the kill is expected: bosskills and enemykill both at 1
        // and the gun object destroyed.
        Assert.Equal(1, spmaster.bosskills);
        Assert.Equal(1, spmaster.enemykill);
        Assert.Null(GameObject.Find("gun"));
        Host.Run(1);
        Assert.True(plane.rigidbody.velocity.y < -5);
        // A floor-tagged contact is the landing. The plane hides, vm's sound and bigx start, every
        // part moves faster than 20 along negative z, and path3's speed drops to 0.0001.
        Host.Trigger(plane, "OnTriggerEnter", Go("f", "floor"));
        Host.Frame();
        Assert.False(plane.renderer.enabled);
        Assert.True(vm.audio.playing && bigx.playing);
        Assert.All(parts, p => Assert.True(p.rigidbody.velocity.z < -20));
        Assert.Equal(0.0001f, root.animation["path3"].speed);
        Host.Run(5);
        Assert.All(parts, p => Assert.True(p && p.rigidbody.velocity.y < -10));
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
        // With gems, the B-52 ends the level without playing the message.
        Assert.Null(Msg());
    }

    [Fact]
    public void B52WithoutGemsShowsTheMessageAfterFourSeconds()
    {
        hitb52 z = Zone(), z2 = Zone();
        Begin(0);
        // A world-tagged contact is not the floor, so the plane stays visible.
        Host.Trigger(plane, "OnTriggerEnter", Go("w", "world"));
        Hit(z);
        Hit(z);
        Assert.Equal(1, spmaster.bosshits);
        Assert.True(plane.renderer.enabled);
        Hit(z2);
        // The message is expected between 3.8 s and 4.0 s after the last Hit.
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
        Assert.Equal("right", n3.animation.clip);
        GameObject up = Go("u", "up");
        Host.Trigger(n2, "OnTriggerEnter", up);
        Host.Trigger(n3, "OnTriggerEnter", up);
        Host.Run(1);
        // One second after an up contact, both navigators climb. nav3's pitch of 340 to 355 equals
        // −20 to −5 degrees, since euler angles wrap into 0 to 360.
        Assert.True(nav2.goup && nav3.goup && nav2.x < -4);
        Assert.InRange(n3.transform.eulerAngles.x, 340, 355);
        Assert.Equal("left", n2.animation.clip);
        Host.Run(6.1f);
        Assert.Equal(1, plane.transform.forward.z, 4);
        // 7.1 s after the up contact, nav3 has stopped climbing and is no longer able, while nav2
        // still climbs. nav2 stops before 10.1 s.
        Assert.True(nav2.goup && !nav3.goup && !nav3.able);
        Host.Run(3);
        Assert.False(nav2.goup);
    }

    [Fact]
    public void MineAimsAtThePlayerFliesAndGoes()
    {
        // With the player at (100, 0, 0), the mine faces +x after one frame and moves along it at
        // 100. It is destroyed within 10 s.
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
    GameObject cyc;
    ParticleSystem glo;

    public BossesOneCyclopsTests()
    {
        cyc = Go("cyclops");
        glo = Particles("glow");
    }

    hitcyclops[] Zones() => Zones<hitcyclops>(2, cyc, "hitlimit", 2, "bosshitlimit", 2, "gemlimit", 1, "glo", glo);

    [Fact]
    public void CyclopsFallsAtItsHitLimitAndEndsTheLevel()
    {
        hitcyclops[] z = Zones();
        Begin(1);
        Hit(z[0]);
        // A single finished zone already sets the HUD to 0.66 and starts the glow, which stops
        // within a second.
        Assert.Equal(0.66f, Hud());
        Assert.True(glo.playing);
        Host.Run(1);
        Assert.False(glo.playing);
        Hit(z[1]);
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
        hitcyclops[] z = Zones();
        Begin(0);
        // z[0] gets its entry and exit with no frames of its own. The only frames come from the
        // Hit on z[1].
        Enter(z[0]); Enter(z[0], "OnTriggerExit");
        Hit(z[1]);
        Assert.Equal((1, 1, "message2"), (spmaster.bosskills, spmaster.enemykill, Msg()));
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
        Host.Trigger(f, "OnTriggerEnter", player);
        Host.Trigger(l, "OnTriggerStay", player);
        Host.Run(0.5f);
        Host.Trigger(r, "OnTriggerStay", player);
        Assert.Equal(new[] { "attackfront" }, cyc.animation.played);
        // 0.5 + 0.52 = 1.02 s have passed since the front attack began, past its 1 s length, so
        // the left zone's stay now starts attackleft.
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
        // Times add up to 0.04, 2.0 and 3.04 s, then 6.04 and 8.0 s. At 8.0 s the angle of 350
        // reads as a tilt of −10 degrees.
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
        ParticleSystem x = Particles("x"), fire = Particles("fire");
        Host.Add<cycexplosion>(cyc, e => { e.xplo = x; e.fire = fire; e.xplo2 = xplo; });
        Host.Frame();
        // cycparts starts both effects. The second explosion, an xplo clone, appears by 0.34 s,
        // and x has stopped by 0.68 s while the fire keeps going.
        Host.Send(cyc, "cycparts");
        Assert.True(x.playing && fire.playing);
        Host.Run(0.34f);
        Assert.True(x.playing && GameObject.Find("xplo(Clone)"));
        Host.Run(0.34f);
        Assert.False(x.playing);
        Assert.True(fire.playing);
    }
}

public class BossesOneDragonTests : BossesOneScene
{
    [Fact]
    public void TwoDragonsFallAndEndTheLevelThroughGems()
    {
        GameObject d1 = Go("dragon1"), d2 = Go("dragon2");
        object[] set = { "hitlimit", 1, "bosshitlimit", 2, "gemlimit", 1, "ttlbosses", 2, "whichdragon", 1 };
        hitdragon[] z1 = Zones<hitdragon>(2, d1, set);
        // Index 9 of set is whichdragon's value. Zone copies set when called, so switching it to 2
        // here leaves z1 on dragon 1.
        set[9] = 2;
        hitdragon z2 = Zone<hitdragon>(d2, set);
        hitdragon02 z3 = Zone<hitdragon02>(d2, set);
        Begin(1);
        Hit(z1[0]);
        Hit(z1[0]);
        Assert.Equal(1, z1[0].a);
        Assert.Equal(0.66f, Hud());
        Hit(z1[1]);
        Assert.False(d1);
        Assert.Equal(1, spmaster.bosskills);
        // ttlbosses is 2, so the first dragon's fall does not end the level, though message2
        // plays.
        Assert.False(spmaster.levelend);
        Assert.Equal("message2", Msg());
        Hit(z2);
        Assert.True(d2 && spmaster.boss2hits == 1 && spmaster.bosshits == 2);
        Hit(z3);
        Assert.False(d2);
        Assert.Equal(2, spmaster.bosskills);
        Assert.Equal(2, spmaster.enemykill);
        Host.Run(6.1f);
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
    }

    [Fact]
    public void PartsFinishedInTheSameFrameKillTheirDragonOnce()
    {
        object[] set = { "hitlimit", 1, "bosshitlimit", 2, "gemlimit", 1, "ttlbosses", 2, "whichdragon", 1 };
        hitdragon[] z1 = Zones<hitdragon>(2, Go("dragon1"), set);
        hitdragon02[] z2 = Zones<hitdragon02>(2, Go("dragon2"), set);
        Begin(0);
        // Both zones of the first dragon get their missile before any frame runs, so they finish
        // in the same frames. The kill is still counted once.
        foreach (hitdragon z in z1) Enter(z);
        Host.Run(0.1f);
        Assert.Equal((1, 1), (spmaster.bosskills, spmaster.enemykill));
        foreach (hitdragon02 z in z2) Enter(z);
        Host.Run(0.1f);
        Assert.Equal((2, 2), (spmaster.bosskills, spmaster.enemykill));
    }

    [Fact]
    public void PartIsPushedThriceFallsThenSlowsOnTheFloorAndSinks()
    {
        GameObject p = Go("part"), col = With<Collider>("col");
        Host.Add<Rigidbody>(p, r => r.isKinematic = true);
        Host.Add<dragondieposy>(p);
        var part = Host.Add<dragondieparts>(p, d => d.col = col);
        Host.Frame();
        Assert.Equal(100, p.transform.position.y);
        // Each push adds the same amount to velocity.z: once on godie, twice by 0.06 s and three
        // times by 0.18 s.
        float push = part.t * 0.02f;
        Host.Send(p, "godie");
        Assert.Equal(push, p.rigidbody.velocity.z, 3);
        Host.Run(0.06f);
        Assert.Equal(2 * push, p.rigidbody.velocity.z, 3);
        Host.Run(0.12f);
        Assert.Equal(3 * push, p.rigidbody.velocity.z, 3);
        // A floor contact raises drag to 10. Three seconds later, drag is 2.75, the collider is
        // off and the part sinks below 90 faster than 10 per second. It is gone within 15 s of the
        // contact.
        Host.Trigger(p, "OnTriggerEnter", Go("f", "floor"));
        Assert.Equal(10, p.rigidbody.drag);
        Host.Run(3);
        Assert.Equal(2.75f, p.rigidbody.drag);
        Assert.False(col.collider.enabled);
        Assert.True(p.rigidbody.velocity.y < -10 && p.transform.position.y < 90);
        Host.Run(12);
        Assert.False(p);
    }
}
