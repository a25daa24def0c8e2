/*
 * Tests the in-level player scripts. These cover level setup, touch steering and firing,
 * power-ups, damage and wrecking, borders, wall stops, gem collection and level ends, and the
 * mission clock. Builders such as Dpad, Shooter, PowerUp, Plane and Gems create the objects each
 * script needs and wire its fields. Some builders store objects in fixture fields for later
 * asserts. Results are read from the static spmaster and mpmaster values, from Host.objects and
 * Host.levelsLoaded, and from renderer, collider, rigidbody and audio state after simulated time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    /// <summary>
    /// Spawned copies are counted by Unity's "(Clone)" name suffix.
    /// </summary>
    static int Count(string name) => Host.objects.Count(g => g.name == name);
    /// <summary>
    /// Creates a visitor named and tagged with tag and sends it to go as OnTriggerEnter.
    /// </summary>
    static void Hit(GameObject go, string tag) => Hit(go, Host.Create(tag, tag));
    static void Hit(GameObject go, GameObject other, string msg = "OnTriggerEnter") => Host.Trigger(go, msg, other);
    static void Touch(float x, float y) => Host.AddTouch(new Vector2(x, y));
    static float Round3(float v) => (float)System.Math.Round(v, 3);
    /// <summary>
    /// The ?. skips fields the type lacks, so one setup can serve scripts with different fields.
    /// </summary>
    static void Set(object o, string f, object v) => o.GetType().GetField(f)?.SetValue(o, v);

    [Fact]
    public void LevelScriptSetsTheLevelUpAndResetClearsCounters()
    {
        spmaster.gemcount = spmaster.timer = spmaster.enemykill = 5;
        spmaster.levelend = spmaster.robotdie = true;
        GameObject go = Host.Create("level");
        // spmasterreset clears the counters, and level2 sets the level's constants on the first
        // frame.
        Host.Add<spmasterreset>(go); Host.Add<level2>(go);
        Host.Frame();
        Assert.Equal((2, 50, 0.8f, 0), (spmaster.level, spmaster.missilespeed, spmaster.enemymissilemass, spmaster.bosshits));
        Assert.Equal((0, 0, 0, false, false), (spmaster.gemcount, spmaster.timer, spmaster.enemykill, spmaster.levelend, spmaster.robotdie));
        Host.Run(0.04f);
        // bosshits and plus are set only after the first frame, by 0.04 seconds.
        Assert.Equal((55, 1.35f), (spmaster.bosshits, mpmaster.plus));

        spmaster.planeisdestroyed = true;
        Host.Add<level6>(Host.Create("level6"));
        Host.Frame();
        // level6 also clears planeisdestroyed and hides the cursor.
        Assert.Equal((6, 20, 6, false, false, 1.65f), (spmaster.level, spmaster.missilespeed, spmaster.helihitlimit, spmaster.planeisdestroyed, Screen.showCursor, mpmaster.plus));
    }

    /// <summary>
    /// Set by Dpad and read by the asserts, including after the objects are removed.
    /// </summary>
    GameObject knobBase, joy, fire;

    /// <summary>
    /// Uses a 1000x600 screen with the camera at x 100. The knob base is a child of the camera at
    /// local (-5,-2.5,8). The knob is also a camera child, with its other field pointing at the
    /// base.
    /// </summary>
    dpad1 Dpad(bool on)
    {
        spmaster.dpad = on;
        Host.SetScreen(1000, 600);
        GameObject cam = Host.Create("cam", "MainCamera");
        Host.Add<Camera>(cam);
        cam.transform.position = new Vector3(100, 0, 0);
        knobBase = Host.Create("base", "Untagged", cam);
        knobBase.transform.localPosition = new Vector3(-5, -2.5f, 8);
        Host.Add<Renderer>(knobBase);
        joy = Host.Create("joy"); fire = Host.Create("fire");
        return Host.Add<dpad1>(Host.Create("knob", "Untagged", cam), d => { d.other = knobBase.transform; d.joy = joy; d.joyfire = fire; });
    }

    [Fact]
    public void DpadSteersByTheKnobUnderATouchInItsZone()
    {
        dpad1 d = Dpad(true);
        Touch(100, 100);
        Host.Frame();
        // A touch at (100,100) steers to (-1.158,-0.579), rounded to three places.
        Assert.Equal((-1.158f, -0.579f), (Round3(spmaster.jjx), Round3(spmaster.jjy)));

        Host.ReleaseTouches(); Touch(0, 0); Host.Frame();
        // A touch at the corner (0,0) puts the knob at local x -7.5, 2.5 left of the base, and jjx
        // at -1.5.
        Assert.Equal((-7.5f, -1.5f), (d.transform.localPosition.x, spmaster.jjx));

        Host.ReleaseTouches(); Touch(800, 100); Host.Frame();
        // A touch at (800,100) lies outside the zone and centres the steering.
        Assert.Equal((0f, 0f), (spmaster.jjx, spmaster.jjy));

        Touch(100, 500); Host.Frame();
        // With the outside touch still held, (100,500) steers again. jjy reaches 2.5 while jjx
        // matches the first touch.
        Assert.Equal((-1.158f, 2.5f), (Round3(spmaster.jjx), spmaster.jjy));

        Host.ReleaseTouches(); Host.Frame();
        Assert.Equal((0f, 0f), (spmaster.jjx, spmaster.jjy));
    }

    [Fact]
    public void DpadOffRemovesTheJoystickAndSwipeMovesByTheDelta()
    {
        dpad1 d = Dpad(false);
        Host.Frame();
        // With dpad off, the knob, joy and fire objects are removed and the base is hidden.
        Assert.True(d.gameObject == null && joy == null && fire == null && !knobBase.renderer.enabled);

        swipe s = Host.Add<swipe>(Host.Create("swipe"));
        Vector2 p = new Vector2(5, 5), v = new Vector2(10, -20);
        Host.AddTouch(p, v); Host.Frame();
        Host.ReleaseTouches(); Host.AddTouch(p, v, TouchPhase.Stationary); Host.Frame();
        // A delta of (10,-20) over the two frames leaves the swipe object at a tenth of it,
        // (1,-2).
        Assert.Equal((1f, -2f), (s.transform.position.x, s.transform.position.y));
    }

    T Shooter<T>(float rate = 0.4f) where T : MonoBehaviour, new()
    {
        spmaster.dpad = true;
        GameObject shooty = Host.Create("shooty");
        Host.Add<AudioSource>(shooty);
        Transform missile = Host.Create("missile").transform;
        // pulimit is fixed at 2, and rate defaults to 0.4.
        return Host.Add<T>(Host.Create("gun"), c => { Set(c, "missile", missile); Set(c, "shooty", shooty); Set(c, "rate", rate); Set(c, "pulimit", 2); });
    }

    [Fact]
    public void FireZoneShootsAMissileAtTheRate()
    {
        shootspdpad s = Shooter<shootspdpad>();
        Touch(500, 50); Touch(1000, 100);
        Host.Run(1);
        // One second at a 0.4 rate gives three missiles, each with one shot sound.
        Assert.Equal((3, 3), (Count("missile(Clone)"), s.shooty.audio.plays));
        Host.ReleaseTouches(); Touch(1000, 200);
        Host.Run(1);
        // After release, a touch at (1000,200) is outside the fire zone and adds no missiles.
        Assert.Equal(3, Count("missile(Clone)"));
    }

    [Fact]
    public void RateBoostHalvesTheDelayForPulimitShots()
    {
        Shooter<shootspdpad>();
        GameObject pu = PowerUp<purate>(0);
        // A pickup at gem count 0 needs about a second to appear before it can be hit.
        Host.Run(1.1f);
        Hit(pu, "SpaceCraft");
        Host.Run(0.2f);
        Touch(1000, 50);
        Host.Run(0.8f);
        // With the boost, 0.8 seconds gives four missiles, and purate is cleared.
        Assert.Equal((4, false), (Count("missile(Clone)"), mpmaster.purate));
        Host.Run(0.8f);
        // The next 0.8 seconds at the normal rate adds two more, for six.
        Assert.Equal(6, Count("missile(Clone)"));
    }

    GameObject PowerUp<T>(int gems, spdamage dam = null) where T : MonoBehaviour, new()
    {
        GameObject go = Host.Create("pu"), aa = Host.Create("aa");
        Host.Add<Renderer>(go); Host.Add<Collider>(go); Host.Add<AudioSource>(go); Host.Add<AudioSource>(aa);
        // aa is a second sound source, ableongemcount is the gem count that reveals the pickup,
        // and dammy is the damage script for repairs.
        Host.Add<T>(go, c => { Set(c, "aa", aa); Set(c, "ableongemcount", gems); Set(c, "dammy", dam); });
        return go;
    }

    [Fact]
    public void PowerUpsAppearAtTheirGemCountAndActOnPickup()
    {
        spdamage dam = Plane();
        GameObject[] pus = { PowerUp<pucluster>(2), PowerUp<puclusterventosus>(2), PowerUp<purate>(2), PowerUp<purateventosus>(2), PowerUp<purepair>(2, dam) };
        spmaster.gemcount = 1;
        Host.Run(2);
        // At one gem fewer than needed, every pickup stays hidden and cannot be touched.
        Assert.DoesNotContain(pus, p => p.renderer.enabled || p.collider.enabled);
        spmaster.gemcount = 2;
        Host.Run(2);
        // Reaching the count shows each pickup once, with one sound.
        Assert.All(pus, p => Assert.True(p.renderer.enabled && p.collider.enabled && p.audio.plays == 1));

        foreach (GameObject p in pus) Hit(p, "SpaceCraft");
        Assert.Equal((true, true), (mpmaster.pucluster, mpmaster.purate));
        Assert.DoesNotContain(pus, p => p.renderer.enabled || p.collider.enabled);
    }

    [Fact]
    public void ClusterLastsItsTimeAndFeedsTheClusterShooter()
    {
        shootspdpadcluster s = Shooter<shootspdpadcluster>(1);
        GameObject pu = PowerUp<pucluster>(0);
        Touch(1000, 50);
        Host.Run(1.5f);
        // Without the cluster power, the cluster shooter fires nothing.
        Assert.Equal(0, Count("missile(Clone)"));
        Hit(pu, "SpaceCraft");
        Host.Run(34.9f);
        Assert.True(mpmaster.pucluster);
        Host.Run(0.2f);
        // The cluster lasts 35 seconds: it is still on at 34.9 and off by 35.1. By then 35
        // missiles have fired at rate 1, and the pickup is destroyed.
        Assert.Equal((35, false), (Count("missile(Clone)"), mpmaster.pucluster));
        Assert.True(pu == null);

        spmaster.level = 14;
        pu = PowerUp<pucluster>(0);
        Host.Run(1.1f);
        Hit(pu, "SpaceCraft");
        Host.Run(59.9f);
        // On level 14 the cluster lasts longer and is still on at 59.9 seconds.
        Assert.True(mpmaster.pucluster);
    }

    [Fact]
    public void RatePickupReturnsInAStartedGameAfterItsTimeout()
    {
        GameObject pu = PowerUp<puratemp>(0);
        Host.Run(1.5f);
        // The pickup stays hidden until mpmaster.gamestart is set.
        Assert.False(pu.renderer.enabled);
        mpmaster.gamestart = true;
        Host.Run(1);
        Assert.True(pu.collider.enabled);
        Hit(pu, "SpaceCraft");
        Assert.True(mpmaster.purate && !pu.collider.enabled);
        mpmaster.purate = false;
        Host.Run(59.5f);
        Assert.False(pu.renderer.enabled);
        Host.Run(1.1f);
        // After pickup it is hidden at 59.5 seconds and visible again by 60.6.
        Assert.True(pu.renderer.enabled);
    }

    GameObject fade;

    /// <summary>
    /// The fade starts with its renderer off, so a test can see when a script shows it and plays
    /// its animation.
    /// </summary>
    GameObject Fade()
    {
        fade = Host.Create("fade");
        Host.Add<Renderer>(fade, r => r.enabled = false); Host.Add<Animation>(fade);
        return fade;
    }

    /// <summary>
    /// The bar's x scale of -0.589 is full health, and it moves toward 0 as damage grows. The
    /// visible plane is found by the "vizplane" tag.
    /// </summary>
    spdamage Plane()
    {
        Host.Add<Renderer>(Host.Create("viz", "vizplane"));
        GameObject cam = Host.Create("cam");
        Transform bar = Host.Create("bar").transform;
        bar.localScale = new Vector3(-0.589f, 1, 1);
        GameObject plane = Host.Create("plane", "Player");
        Host.Add<Collider>(plane); Host.Add<AudioSource>(plane);
        Host.Add<Rigidbody>(plane, r => r.useGravity = false);
        return Host.Add<spdamage>(plane, d => { d.dam = bar; d.xplo = Host.Create("xplo").transform; d.fade = Fade(); d.cam = cam; d.shakecam = Host.Add<SmoothFollow2>(cam); });
    }

    [Fact]
    public void MissileHitsWreckThePlaneAtFullDamage()
    {
        spdamage d = Plane();
        Host.Frame();
        // Fourteen missile hits shake the camera but leave the plane flying.
        for (int i = 0; i < 14; i++) Hit(d.gameObject, "enemymissile");
        Host.Frame();
        Assert.True(d.cam.transform.localPosition != Vector3.zero && !spmaster.planeisdestroyed);
        Hit(d.gameObject, "enemymissile"); Hit(d.gameObject, "enemybot");
        // The fifteenth missile wrecks the plane. The bar goes to 0, the collider and visible
        // plane are turned off, drag becomes 22 and one explosion spawns. The fifteen sounds show
        // the later "enemybot" hit adds none.
        Assert.Equal((true, 0f, false, false, 22f, 1, 15), (spmaster.planeisdestroyed, d.dam.localScale.x, d.plane.collider.enabled, d.planeviz.renderer.enabled, d.rigidbody.drag, Count("xplo(Clone)"), d.audio.plays));
        Host.Run(3.9f);
        // The camera shake ends by 3.9 seconds. The fade starts by 4.1, and "scoreend" is asked
        // for between 6.1 and 6.3.
        Assert.True(d.cam.transform.localPosition == Vector3.zero && !fade.renderer.enabled);
        Host.Run(0.2f);
        Assert.True(fade.renderer.enabled && fade.animation.playing);
        Host.Run(1.8f);
        Assert.Empty(Host.levelsLoaded);
        Host.Run(0.2f);
        Assert.Equal("scoreend", Host.levelsLoaded.Single());
    }

    [Fact]
    public void LasersLevel14MissilesAndRepairsMoveTheBar()
    {
        spdamage d = Plane();
        GameObject[] packs = { PowerUp<purepair>(0, d), PowerUp<purepair>(0, d), PowerUp<purepair>(0, d) };
        Host.Frame();
        GameObject laser = Host.Create("laser", "laser");
        for (int i = 0; i < 50; i++) { Hit(d.gameObject, laser, "OnTriggerStay"); Host.Frame(); }
        // Fifty laser frames move the bar by 0.5, from -0.589 to -0.089, which is 0.01 per frame.
        Assert.Equal(-0.089f, d.dam.localScale.x, 4);
        Hit(d.gameObject, laser);
        Hit(packs[0], "SpaceCraft");
        Assert.Equal(-0.369f, d.dam.localScale.x, 4);
        Hit(packs[1], "SpaceCraft");
        // The second repair stops at full health, -0.589.
        Assert.Equal(-0.589f, d.dam.localScale.x, 4);
        spmaster.level = 14;
        d.dam.localScale = new Vector3(-0.1f, 1, 1);
        Hit(d.gameObject, "enemymissile");
        // On level 14 a missile moves the bar by 0.02, from -0.1 to -0.08.
        Assert.Equal(-0.08f, d.dam.localScale.x, 4);
        Hit(packs[2], "SpaceCraft");
        Assert.Equal(-0.589f, d.dam.localScale.x, 4);
        for (int i = 0; i < 60; i++) { Hit(d.gameObject, laser, "OnTriggerStay"); Host.Frame(); }
        // Sixty laser frames would move it by 0.6, more than the 0.589 left, so the bar stops at 0
        // and the plane is wrecked.
        Assert.Equal((true, 0f), (spmaster.planeisdestroyed, d.dam.localScale.x));
    }

    [Fact]
    public void FloorAndWorldWreckThePlaneOnTouch()
    {
        spdamage d = Plane();
        GameObject fl = Host.Create("floor"), world = Host.Create("world");
        Host.Add<floor>(fl, c => c.otherscript = d);
        Host.Add<Collider>(world, c => c.isTrigger = true);
        Host.Add<planehitworld>(world, c => c.dam = d);
        Host.Frame();
        Hit(fl, "enemy"); Hit(world, "enemy");
        // Enemies touching the floor or world do nothing.
        Assert.False(spmaster.planeisdestroyed);
        Hit(fl, d.gameObject);
        Assert.True(spmaster.planeisdestroyed);
        spmaster.planeisdestroyed = false; d.collider.enabled = true;
        Hit(world, d.gameObject);
        // A world hit also turns the world collider into a solid one.
        Assert.True(spmaster.planeisdestroyed && !world.collider.isTrigger);
    }

    [Fact]
    public void BordersWreckThePlaneAfterTheirTime()
    {
        spdamage d = Plane();
        GameObject bor = Host.Create("bor"), zone = Host.Create("zone", "border");
        Host.Add<Renderer>(bor);
        border b = Host.Add<border>(Host.Create("b"), c => { c.bor = bor; c.dam = d; });
        Host.Frame();
        Hit(b.gameObject, zone, "OnTriggerStay");
        // Staying in the border zone shows the warning at once and wrecks the plane between 7.5
        // and 8 seconds.
        Host.Run(7.5f);
        Assert.True(bor.renderer.enabled && !spmaster.planeisdestroyed);
        Host.Run(0.5f);
        Assert.True(spmaster.planeisdestroyed);
        Hit(b.gameObject, zone, "OnTriggerExit");
        Host.Run(1);
        // Leaving the zone hides the warning within a second.
        Assert.False(bor.renderer.enabled);

        spmaster.planeisdestroyed = false;
        Object.Destroy(b.gameObject);
        d.transform.position = new Vector3(0, 0, 20);
        // The plane sits 20 from the centre, past max 19, so borderbydist wrecks it between 9.5
        // and 10.5 seconds.
        Host.Add<borderbydist>(Host.Create("bd"), c => { c.bor = bor; c.dam = d; c.plane = d.transform; c.center = zone.transform; c.max = 19; });
        Host.Run(9.5f);
        Assert.False(spmaster.planeisdestroyed);
        Host.Run(1);
        Assert.True(spmaster.planeisdestroyed);
    }

    [Fact]
    public void CollStopPlaneStopsBeforeAWall()
    {
        GameObject plane = Host.Create("plane"), wall = Host.Create("wall");
        Rigidbody body = Host.Add<Rigidbody>(plane, r => { r.useGravity = false; r.velocity = new Vector3(0, 0, 10); });
        Host.Add<collstopplane>(plane);
        Host.Add<Collider>(wall).transform.position = new Vector3(0, 0, 6.6f);
        Host.Run(0.1f);
        // The wall is 6.6 ahead. After 0.1 seconds the velocity is unchanged.
        Assert.Equal(10f, body.velocity.z);
        Host.Run(0.1f);
        // By 0.2 seconds the velocity is reversed, before the plane passes z 1.2.
        Assert.True(body.velocity.z < 0 && plane.transform.position.z < 1.2f);
    }

    gems Gems(int howmany)
    {
        GameObject player = Host.Create("player"), ss = Host.Create("ss");
        Host.Add<Rigidbody>(player, r => r.useGravity = false);
        Host.Add<AudioSource>(ss);
        Transform gauge = Host.Create("gauge").transform;
        // The gems script sits on a child of the player, so the drag check reads the root's
        // rigidbody.
        return Host.Add<gems>(Host.Create("gems", "Untagged", player), g => { g.ss = ss; g.gemscale = gauge; g.howmanygems = howmany; g.howmanybosskills = 1; g.fade = Fade(); });
    }

    [Fact]
    public void TakingEveryGemEndsTheLevel()
    {
        spmaster.bosskills = 1;
        gems g = Gems(3);
        Host.Frame();
        GameObject gem = Host.Create("gem", "gem");
        Hit(g.gameObject, gem); Hit(g.gameObject, "gem");
        Host.Frame();
        // The gem touched is destroyed, and two of three gems do not end the level.
        Assert.True(gem == null && !spmaster.levelend);
        // After two of three gems the gauge reads 1 + 0.49*2/3, about 1.3267.
        Assert.Equal(1 + 0.49f * 2 / 3, g.gemscale.localScale.x, 4);
        Hit(g.gameObject, "gem");
        // The third gem ends the level. The root's drag becomes 500 and the fade plays.
        Assert.Equal((3, 3, true, 500f, true), (spmaster.gemcount, g.ss.audio.plays, spmaster.levelend, g.transform.root.rigidbody.drag, fade.animation.playing));
        Host.Run(2.9f);
        Assert.Empty(Host.levelsLoaded);
        Host.Run(0.2f);
        // "score" is asked for between 2.9 and 3.1 seconds.
        Assert.Equal(new[] { "score" }, Host.levelsLoaded);
    }

    [Fact]
    public void LevelEndWaitsForTheBossAndEndsOnce()
    {
        spmaster.level = 14;
        gems g = Gems(1);
        Host.Frame();
        Hit(g.gameObject, "gem");
        GameObject extra = Host.Create("gem", "gem");
        Hit(g.gameObject, extra);
        Host.Frame();
        // On level 14, gems past the one needed are left alone and the level does not end without
        // the boss.
        Assert.True(extra != null && spmaster.gemcount == 1 && !spmaster.levelend);
        GameObject boss = Host.Create("boss");
        Host.Add<Light>(boss); Host.Add<Renderer>(boss); Host.Add<Animation>(boss);
        // All visual fields share the boss object. other points at the gems script, so the boss's
        // death can end the level.
        Host.Add<robokill>(boss, r => { r.lt = r.hud = r.robotop = r.robobottom = r.message = boss; r.fire = r.death = Host.Create("fx"); r.part = Host.Add<ParticleSystem>(boss); r.gemlimit = r.ttlbosses = 1; r.other = g; });
        Host.Frame();
        Hit(boss, "missile");
        Host.Run(3.9f);
        Assert.False(fade.animation.playing);
        Host.Run(3.2f);
        // After the missile kill, the fade has not started by 3.9 seconds, and "krakendefeated" is
        // asked for by 7.1.
        Assert.Equal(new[] { "krakendefeated" }, Host.levelsLoaded);
    }

    [Theory]
    [InlineData(12, true)]
    [InlineData(9, false)]
    public void OnLevels12And15GemsEndALevelAlreadyMarkedEnded(int level, bool ends)
    {
        spmaster.level = level;
        spmaster.levelend = true;
        gems g = Gems(1);
        Host.Frame();
        Hit(g.gameObject, "gem");
        Host.Run(3.1f);
        // Level 12 still asks for "score" with levelend already set. Level 9 does not.
        Assert.Equal(ends, Host.levelsLoaded.Contains("score"));
    }

    [Fact]
    public void MissionClockCountsAndEndsTheMission()
    {
        GameObject t1 = Host.Create("t1"), t2 = Host.Create("t2"), tm = Host.Create("tm");
        foreach (GameObject g in new[] { t1, t2, tm }) Host.Add<Renderer>(g);
        Host.Add<timer1>(t1, c => c.inter = 1);
        Host.Add<timer2>(t2);
        Host.Add<timerm>(tm, c => { c.end = 130; c.t = 0.2f; c.time1 = t1; c.time2 = t2; });
        // Runs in 0.5-second steps, so at 11.5 seconds the timer shows 11 whole seconds.
        Host.Run(11.5f, 0.5f);
        Assert.Equal(11, spmaster.timer);
        Assert.Equal((0.9f, 0.5f), (t1.renderer.material.mainTextureOffset.x, t2.renderer.material.mainTextureOffset.x));
        Host.Run(50, 0.5f);
        // At 61.5 seconds tm's offset is 0.1, and it is still shown.
        Assert.Equal((0.1f, true), (Round3(tm.renderer.material.mainTextureOffset.x), tm.renderer.enabled));
        Host.Run(68, 0.5f);
        // By 129.5 seconds tm is hidden and nothing has been asked for yet.
        Assert.True(!tm.renderer.enabled && Host.levelsLoaded.Count == 0);
        Host.Run(1, 0.5f);
        // Passing end, 130 seconds, asks for "scoreend" and removes both digit objects.
        Assert.Equal(new[] { "scoreend" }, Host.levelsLoaded);
        Assert.True(t1 == null && t2 == null);
    }
}
