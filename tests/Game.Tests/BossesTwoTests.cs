/*
 * Runs the second set of boss scenes as xunit tests: sea monster, octopus, robot and troll. They
 * share a HUD, a message, a light that starts off, and a player with gems and an end fade. Helpers
 * wrap Host to create objects, place tagged markers, add components through a setter callback,
 * fire trigger messages from fresh tagged objects, and count or find "(Clone)" objects. The tests
 * wire each boss's components by hand and advance time with Run, 0.02 s by default. They then
 * check spmaster's static counters, the HUD offset, message clips, destroyed objects and loaded
 * levels.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Each boss scene has the player's gems and end fade, a HUD, a message and a light.
public class BossesTwoTests : SceneTest
{
    /// <summary>
    /// lt starts with its Light off, so the robot and troll tests can see a hit switch it on for a
    /// single frame.
    /// </summary>
    GameObject hud, msg, lt, fade;
    gems g;

    public BossesTwoTests()
    {
        (hud, msg, lt, fade) = (Go<Renderer>("hud"), Go<Animation>("msg"), Go("lt"), Go<Animation>("fade"));
        Add<Light>(lt).enabled = false;
        Add<Renderer>(fade);
        g = Add<gems>(Go<Rigidbody>("player"), x => x.fade = fade);
    }


    static void Run(float s = 0.02f) => Host.Run(s);

    static GameObject Go(string name, GameObject parent = null, string tag = "Untagged") => Host.Create(name, tag, parent);

    static Transform At(float x, float y, float z, string tag = "Untagged")
    {
        Transform t = Go("at", null, tag).transform;
        t.position = new Vector3(x, y, z);
        return t;
    }

    static T Add<T>(GameObject g, System.Action<T> set = null) where T : Component, new() => Host.Add(g, set);

    static GameObject Go<T>(string name, GameObject parent = null) where T : Component, new() => Add<T>(Go(name, parent)).gameObject;

    /// <summary>
    /// Fires n trigger messages, each from a new object with the given tag, so repeated entries
    /// never come from the same collider.
    /// </summary>
    static void Hit(Component zone, int n = 1, string msg = "OnTriggerEnter", string tag = "missile")
    {
        for (int i = 0; i < n; i++) Host.Trigger(zone.gameObject, msg, Go("m", null, tag));
    }

    static int Clones(string name) => Host.objects.Count(g => g.name == name + "(Clone)");

    /// <summary>
    /// Finds the newest clone. LINQ's Last throws when none exists, which fails the test.
    /// </summary>
    static Transform Clone(string name) => Host.objects.Last(g => g.name == name + "(Clone)").transform;

    float Hud() => hud.renderer.material.mainTextureOffset.x;

    [Theory, InlineData(0), InlineData(1)]
    public void SeaMonsterDiesByZonePairsAndEndsTheLevelWithGems(int gemlimit)
    {
        GameObject boss = Go("monster"), explo = Go<fishdieroto>("explo");
        Add<Rigidbody>(explo).useGravity = false;
        Add<fishdieparts>(explo).die = true;
        hitfish[] z = Enumerable.Range(0, 6).Select(i => Add<hitfish>(Go<AudioSource>("z", boss), h =>
        {
            h.hitlimit = h.bosshitlimit = 2; h.gemlimit = gemlimit; h.ttlbosses = h.whichdragon = 1; h.other = g; h.hud = hud; h.message = msg;
            h.parenty = boss; h.explo = explo; h.xplo = Go("xplo"); h.diepivot = explo.transform; h.part = Add<ParticleSystem>(h.gameObject);
        })).ToArray();
        // i ^ 1 flips the lowest bit, pairing zones 0 with 1, 2 with 3 and 4 with 5 as each
        // other's otherfishhit.
        for (int i = 0; i < 6; i++) z[i].otherfishhit = z[i ^ 1];
        Run();
        spmaster.level = 10;
        boss.transform.eulerAngles = new Vector3(0, 90, 0);
        Hit(z[0]);
        // The first hit plays the zone's sound once, at a pitch from 0.8 up to but not including
        // 1.
        Assert.Equal((1, 0.33f, true), (z[0].audio.plays, Hud(), z[0].audio.pitch is >= 0.8f and < 1));
        Hit(z[0], 1, "OnTriggerExit");
        Hit(z[1]);
        Run(0.1f);
        // Completing the 0–1 pair counts one boss hit and starts z[1]'s particles without playing
        // its sound. There is no kill yet.
        Assert.Equal((0.66f, 1, 0, true, 0), (Hud(), spmaster.bosshits, z[1].audio.plays, z[1].part.playing, spmaster.bosskills));
        // The other two pairs are each finished by two entries on one member, with no exits.
        Hit(z[3], 2);
        Hit(z[5], 2);
        Run(0.1f);
        // level goes from 10 to 11 − gemlimit: up by one with gemlimit 0, unchanged with gemlimit
        // 1.
        Assert.Equal((1, 1, 11 - gemlimit, "message2"), (spmaster.bosskills, spmaster.enemykill, spmaster.level, msg.animation.clip));
        Assert.Equal(90, Clone("explo").eulerAngles.y, 1);
        Run(6);
        Assert.True(boss == null && Clone("explo").rigidbody.velocity.y < 0);
        // Only the gemlimit 0 case is expected to load score.
        Assert.Equal(gemlimit == 0 ? "score" : null, Host.levelsLoaded.SingleOrDefault());
    }

    [Fact]
    public void SeaMonsterAttacksOneAtATimeUntilAKill()
    {
        GameObject mon = Go<AudioSource>("dw"), marker = Go<Renderer>("marker"), leaper = Go<Animation>("fish");
        Animation anim = Add<Animation>(mon), rock = Add<Animation>(Go("rocks"));
        anim["fish1"].length = 4;
        rock["searock1"].length = rock["searock2"].length = 1.5f;
        Transform p = At(30, 5, -300);
        Transform[] t = { At(0, 0, 0), At(1, 0, 1), At(2, 0, 2) };
        var tt = Add<targetoverlayfollowfish>(marker, x => (x.target01, x.target02, x.target03) = (t[0], t[1], t[2]));
        Add<dw>(mon, d => { d.target = p; d.myt = mon.transform; d.speedy = 1; d.f2 = rock.gameObject; d.roar = Go<AudioSource>("roar"); d.tt = tt;
            d.missile = Add<firefishmissile>(Go("mouth"), f => f.missile = Go("fishmissile")); });
        Add<fish>(leaper, f => (f.target, f.myt) = (p, leaper.transform));
        var seen = new bool[3];
        // 4000 frames of 0.02 s cover 80 s. In each frame, at most one of fish1, searock1 and
        // searock2 may be playing, and the marker must sit on that attack's target.
        for (int f = 0; f < 4000; f++)
        {
            Run();
            int[] on = Enumerable.Range(0, 3).Where(i => i == 0 ? anim.IsPlaying("fish1") : rock.IsPlaying("searock" + i)).ToArray();
            Assert.True(on.Length <= 1);
            if (on.Length == 0) continue;
            seen[on[0]] = true;
            Assert.Equal(t[on[0]].position, marker.transform.position);
            // During fish1, the monster sits at the player's x and z, (30, −300), at height 0.
            if (on[0] == 0) Assert.Equal(new Vector3(30, 0, -300), mon.transform.position);
        }
        // The leaper ends 1000 beyond the player along z, at (30, 0, 700). There is one
        // fishmissile clone for each clip started on anim.
        Assert.Equal((true, new Vector3(30, 0, 700), true, anim.played.Count), (seen.All(b => b), leaper.transform.position, leaper.animation.playing, Clones("fishmissile")));
        // After a kill, no further clips start on either animation for 20 s.
        spmaster.bosskills = 1;
        int n = anim.played.Count + rock.played.Count;
        Run(20);
        Assert.Equal(n, anim.played.Count + rock.played.Count);
    }

    [Fact]
    public void FishMissileHomesDivesAndBlowsUp()
    {
        spmaster.level = 14;
        Transform target = At(100, 0, 0, "target");
        fishmissile[] m = Enumerable.Range(0, 2).Select(i => Add<fishmissile>(Go<Renderer>("fm"), f => (f.xplo, f.splash) = (Go("xplo"), Go("spl")))).ToArray();
        foreach (fishmissile f in m) Add<Rigidbody>(f.gameObject).useGravity = false;
        Run();
        Assert.Equal(2f, m[0].rigidbody.drag);
        // A world contact this early does not destroy the missile. The one at about 2.1 s does,
        // leaving a single xplo clone.
        Hit(m[0], 1, tag: "world");
        Run(1);
        Assert.True(Vector3.Dot(m[0].transform.forward, (target.position - m[0].transform.position).normalized) > 0.99f);
        Run(1.1f);
        Hit(m[0], 1, tag: "world");
        // A floor contact hides the missile and leaves one splash clone. The missile is sinking
        // 4.5 s later and is gone within 9 more.
        Hit(m[1], 1, tag: "floor");
        Run();
        Assert.Equal((1, 1, true, false), (Clones("xplo"), Clones("spl"), m[0] == null, m[1].renderer.enabled));
        Run(4.5f);
        Assert.True(m[1].rigidbody.velocity.y < 0);
        Run(9);
        Assert.True(m[1] == null);
    }

    [Theory, InlineData(0), InlineData(1)]
    public void OctopusDiesOnceAndEndsTheLevelWithGems(int gemlimit)
    {
        GameObject boss = Go("octopus"), head = Go("head"), spot = Go("spot", boss);
        Add<octhdfollow>(head, h => (h.target, h.headdie) = (spot.transform, Go("headdie").transform));
        hitoct[] z = Enumerable.Range(0, 3).Select(i => Add<hitoct>(Go<Halo>("z", boss), h =>
        {
            Add<Renderer>(h.gameObject).enabled = false;
            Add<Collider>(h.gameObject);
            h.hitlimit = 3; h.bosshitlimit = 2; h.gemlimit = gemlimit; h.other = g; h.hud = hud; h.message = msg; h.parenty = boss; h.explo = Go("explo");
            h.xplo = Go("xplo"); h.part = Add<ParticleSystem>(h.gameObject); h.glo = Add<ParticleSystem>(Go("glo"));
        })).ToArray();
        Run();
        spmaster.level = 14;
        boss.transform.position = new Vector3(0, 5, 40);
        Hit(z[0]);
        Run();
        // spot is a child of boss and is never moved itself, so the head is expected at the boss's
        // (0, 5, 40).
        Assert.Equal((true, 0.33f, new Vector3(0, 5, 40)), (z[0].glo.playing, Hud(), head.transform.position));
        Hit(z[0], 1, "OnTriggerStay");
        Hit(z[0], 1, "OnTriggerExit");
        Run(0.6f);
        // After 0.6 s, the struck zone shows its halo and renderer but no longer collides, the HUD
        // reads 0.66 and bosshits is 1.
        Assert.True(z[0].GetComponent<Halo>().enabled && !z[0].collider.enabled && z[0].renderer.enabled && Hud() == 0.66f && spmaster.bosshits == 1);
        Hit(z[1], 3);
        Hit(z[2], 3);
        Run(6.1f);
        // bosshits reaches 3, past its limit of 2, yet the kill is counted once. The head drops to
        // y −800, and one headdie clone appears at the boss's position.
        Assert.Equal((1, 1, 3, true, -800f, 1), (spmaster.bosskills, spmaster.enemykill, spmaster.bosshits, boss == null, head.transform.position.y, Clones("explo")));
        Assert.Equal((new Vector3(0, 5, 40), 1, gemlimit == 0 ? "krakendefeated" : null, gemlimit == 1),
            (Clone("headdie").position, Clones("headdie"), Host.levelsLoaded.SingleOrDefault(), msg.animation.clip == "message2"));
    }

    [Fact]
    public void OctopusAttacksOrThrowsShipsEvery15Seconds()
    {
        Host.Seed(24);
        GameObject root = Go("root"), octo = Go<AudioSource>("octo", root), arm = Go("arm", octo), hurl = Go<AudioSource>("throw");
        Add<Animation>(octo);
        Add<Animation>(hurl);
        hurl.audio.volume = 0;
        Transform p = At(0, 0, 500), zone = At(300, 0, 0);
        towards[] s = { Add<towards>(Go<Rigidbody>("a")), Add<towards>(Go<Rigidbody>("b")) };
        foreach (towards t in s) (t.target, t.rigidbody.isKinematic, t.rigidbody.useGravity) = (p, true, false);
        Add<pirateship>(s[1].gameObject).arm = arm.transform;
        Add<piratesplradial>(s[0].gameObject).splashradial = Go("spl");
        var arc = Add<octthrowsplradial>(hurl, x => (x.splashradial, x.source) = (Go("spl"), Go("src").transform));
        Add<octmaster>(octo, o =>
        {
            o.anims = new[] { "", "", "oc2", "", "", "oc5" }; o.bosstarget = o.bosstarget2 = Go<Renderer>("mark"); o.octhrow = hurl; o.shipa = s[0].gameObject;
            o.shipb = s[1].gameObject; o.target = p; o.thetarget = Go("aim").transform; o.arm = arm.transform; o.parent = root.transform; o.throwzone = new[] { null, null, null, zone };
        });
        // One splash step: ship a touches the floor, the thrown object leaves its floor contact,
        // then time runs for wait seconds.
        void Splash(float wait)
        {
            Hit(s[0], 1, tag: "floor");
            Hit(arc, 1, "OnTriggerExit", "floor");
            Run(wait);
        }
        Run();
        // The first frame plays oc2 with one sound and puts ship b under the arm.
        Assert.Equal(("oc2", 1, arm.transform), (octo.animation.clip, octo.audio.plays, s[1].transform.parent));
        Splash(15);
        // At about 15 s, the root moves to throwzone[3] at (300, 0, 0), the throw animation plays
        // at volume 1 and ship b becomes a child of ship a.
        Assert.Equal((zone.position, true, 1f, s[0].transform), (root.transform.position, hurl.animation.playing, hurl.audio.volume, s[1].transform.parent));
        Splash(0.6f);
        Splash(4);
        foreach (towards t in s) Assert.True(t.transform.parent == null && t.aim && Vector3.Dot(t.rigidbody.velocity.normalized, root.transform.forward) > 0.9f);
        Assert.Equal(2, Clones("spl"));
        Splash(10.5f);
        // After 30.12 s in all, the octopus plays oc5, four splash clones exist and ship a is
        // kinematic again. The actions come at about 0, 15 and 30 s.
        Assert.Equal(("oc5", 1, 4, true), (octo.animation.clip, octo.audio.plays, Clones("spl"), s[0].rigidbody.isKinematic));
        spmaster.bosskills = 1;
        Run(15);
        Assert.True(octo == null);
    }

    [Fact]
    public void OctopusShootsVolleysWhileThePlayerStays()
    {
        GameObject gun = Go("gun");
        Add<octshoot>(gun, o => { o.octmissile = Go("om"); o.miss1 = o.miss2 = o.miss3 = o.miss4 = gun.transform; });
        // 680 frames of 0.02 s make 13.6 s. The first 50 stays come from an enemy and fire
        // nothing, and the rest come from the Player. The gun moves to y −60 at frame 450, and
        // eight missiles are fired in all.
        for (int f = 0; f < 680; f++)
        {
            if (f == 50) Assert.Equal(0, Clones("om"));
            if (f == 450) gun.transform.position = Vector3.up * -60;
            Hit(gun.transform, 1, "OnTriggerStay", f < 50 ? "enemy" : "Player");
            Run();
        }
        Assert.Equal(8, Clones("om"));
    }

    [Theory, InlineData(0), InlineData(1)]
    public void RobotDiesPastItsLimitAndEndsTheLevelWithGems(int gemlimit)
    {
        GameObject top = Go<Animation>("top"), bottom = Go<Animation>("bottom");
        bottom.animation.Play("walk");
        var rk = Add<robokill>(Go("robokill"), r =>
        {
            r.lt = lt; r.hud = hud; r.message = msg; r.robotop = top; r.robobottom = bottom; r.death = Go<robodeathstart>("death"); r.fire = Go("fire");
            r.part = Add<ParticleSystem>(r.gameObject); r.robohitlimit = 5; r.gemlimit = gemlimit; r.ttlbosses = 1; r.other = g;
        });
        Run();
        // After three hits, the light comes on for one frame and the HUD reads 0.33, but the
        // particles start only on the fourth hit.
        Hit(rk, 3);
        Run();
        Assert.Equal((true, 0.33f, false), (lt.light.enabled, Hud(), rk.part.playing));
        Run();
        Assert.False(lt.light.enabled);
        Hit(rk);
        Assert.True(rk.part.playing);
        Hit(rk, 2);
        // By the sixth hit the kill is counted. message2 plays with or without gems, but only
        // gemlimit 0 ends the level and starts the fade.
        Assert.Equal((0.66f, 1), (Hud(), spmaster.bosskills));
        Run(1.1f);
        Assert.True(msg.animation.clip == "message2" && top == null && spmaster.robotdie && !bottom.animation.playing);
        Assert.Equal((1, new Vector3(-69.69f, -163.52f, -65.39f)), (Clones("fire"), Clone("death").position));
        Run(3);
        Assert.Equal((gemlimit == 0, gemlimit == 0), (spmaster.levelend, fade.animation.playing));
    }

    [Fact]
    public void LaserWeakPointKillsTheRobot()
    {
        GameObject robot = Go("robot"), weak = Go("laser", robot);
        weak.transform.position = new Vector3(0, 10, 0);
        var lk = Add<laserkill>(weak, l => (l.death, l.parent, l.robohitlimit) = (Go("boom"), robot, 3));
        Hit(lk, 3);
        Run(2);
        Hit(lk, 2);
        Run(0.9f);
        // After five hits against a limit of 3, the robot dies between 0.9 and 1.1 s later. boom
        // appears at (0, 5, 0), 5 below the weak point.
        Assert.True(robot != null && !spmaster.robotdie);
        Run(0.2f);
        Assert.True(robot == null && spmaster.robotdie && Clone("boom").position == new Vector3(0, 5, 0));
    }

    [Fact]
    public void RobotTurnsToThePlayersZoneAndAnswersATouch()
    {
        GameObject robot = Go<AudioSource>("robot");
        Animation anim = Add<Animation>(robot);
        robolook look = Add<robolook>(robot);
        anim.Play("idle1");
        Component[] zones = { Add<lookcol>(Go("z")), Add<lookcol2>(Go("z")), Add<lookcol3>(Go("z")), Add<lookcol4>(Go("z")) };
        // The four zone types are set through the same field name by reflection, one at a time.
        foreach (Component z in zones) z.GetType().GetField("robolook").SetValue(z, look);
        var touch = Add<robohit>(Go("touch"), h => (h.robotop, h.anim) = (robot, "punch"));
        Run();
        // The cases run in the order 1, 3, 0, 2 on one robot with no reset, so each expected clip
        // list depends on the cases before it.
        foreach (var (zone, turns) in new[] { (1, "turn1 idle2"), (3, "turn11 idle1 turn8 idle4"), (0, "turn4 idle1"), (2, "turn1 idle2 turn2 idle3") })
        {
            anim.played.Clear();
            Hit(zones[zone], 1, "OnTriggerStay", "Player");
            Run(7);
            Assert.Equal(turns, string.Join(" ", anim.played));
        }
        Hit(touch, 1, tag: "Player");
        // A Player touch plays punch with one sound. Four seconds later, the touch's clip reverts
        // to roboidle.
        Assert.Equal(("punch", 1, "punch"), (anim.clip, robot.audio.plays, touch.theanim));
        Run(4);
        Assert.Equal("roboidle", touch.theanim);
    }

    [Theory, InlineData(10), InlineData(9)]
    public void SecondTrollKillEndsTheLevelWithTenGems(int gems)
    {
        var k = new trollkill[2];
        for (int i = 0; i < 2; i++)
        {
            GameObject troll = Go<Animation>("troll");
            troll.transform.position = new Vector3(i, i, i);
            k[i] = Add<trollkill>(Go("zone", troll), t =>
            {
                t.death = Go("death"); t.troll = troll; t.robohitlimit = 2; t.lt = lt; t.otherscript = Add<sptroll>(troll);
                t.message = msg; t.part = Add<ParticleSystem>(t.gameObject); t.hud = hud; t.next = g;
            });
        }
        Run();
        spmaster.gemcount = gems;
        // Moving the second troll by 0.1 on each axis is expected to switch it to trollwalk.
        k[1].troll.transform.position = new Vector3(1.1f, 1.1f, 1.1f);
        Run();
        Assert.Equal("trollwalk", k[1].troll.animation.clip);
        Hit(k[0]);
        Run();
        // One hit on the first troll's zone stops the second troll on idle.
        Assert.Equal((true, true, 0.33f, "idle"), (lt.light.enabled, k[0].part.playing, Hud(), k[1].troll.animation.clip));
        Run();
        Assert.False(lt.light.enabled);
        Hit(k[0], 3);
        Run(0.6f);
        // Four entries leave robohit at 3 with robohitlimit 2. The kill plays no message, and
        // death appears at the first troll's position, the origin.
        Assert.Equal((0.66f, 3, 1, 0, Vector3.zero), (Hud(), k[0].robohit, spmaster.bosskills, msg.animation.played.Count, Clone("death").position));
        Assert.True(spmaster.robotdie && k[0].otherscript.kill && k[0].troll == null);
        Hit(k[1], 3);
        Run(3.6f);
        // The second kill plays one message, and the fade starts only with 10 gems.
        Assert.Equal((2, 1, gems == 10), (spmaster.bosskills, msg.animation.played.Count, fade.animation.playing));
    }

    [Fact]
    public void TrollStartsLateRoarsOnceAndStaggersOnceSeen()
    {
        GameObject troll = Go<Animation>("troll");
        var go = Add<gotroll>(Go<AudioSource>("go"), t => t.troll = troll);
        var th = Add<trollhit>(Go("zone", troll), t => t.troll = troll);
        AnimationState walk = troll.animation["leftright"];
        Run(4.3f);
        // The troll starts by 4.3 s, playing idle, step, then leftright at speed 0.8.
        Assert.Equal(("idle step leftright", 0.8f), (string.Join(" ", troll.animation.played), walk.speed));
        // A hit before OnBecameVisible leaves the walk speed alone. After it, a hit slows
        // leftright to 0.02, and within 0.22 s the speed is 1.5.
        Hit(th);
        Assert.Equal(0.8f, walk.speed);
        Host.Send(th.gameObject, "OnBecameVisible");
        Hit(th);
        Assert.Equal(0.02f, walk.speed);
        Run(0.22f);
        Assert.Equal(1.5f, walk.speed);
        Hit(go, 2, tag: "Player");
        // Two Player contacts give one roar, at a pitch from 0.8 up to but not including 1.
        Assert.Equal((1, true), (go.audio.plays, go.audio.pitch is >= 0.8f and < 1));
    }
}
