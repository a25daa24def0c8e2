/*
 * Scene tests for enemy behaviours: helicopters, planes, lasers, beams, doors, mines, portals and
 * missiles. Helpers place tagged objects, fire trigger messages from a freshly placed object of a
 * given tag, count clones by name, and build shared rigs through dynamic. Tests step the scene
 * with Frame, Run and Seed from the statically imported Host and assert on positions, tags, play
 * state, static counters and destruction.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Host;

public class EnemiesTests : SceneTest
{
    static GameObject Place(string n, string tag = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = Create(n, tag ?? "Untagged");
        g.transform.position = new Vector3(x, y, z);
        return g;
    }
    /// <summary>
    /// Each call creates a new object named and tagged after tag at 9999 on every axis, then sends
    /// msg to g with that object as the other collider.
    /// </summary>
    static void Hit(GameObject g, string tag, string msg = "OnTriggerEnter") { Trigger(g, msg, Place(tag, tag, 9999, 9999, 9999)); }
    static int Count(string name) { return objects.Count(o => o.name == name); }

    static heli1 Heli()
    {
        // The heli is tagged enemybot at y 10. Its fourteen waypoints sit at (100, 10, 100 × i)
        // for i from 0 to 13, and the smoke emitter starts off.
        GameObject heli = Place("heli", "enemybot", 0, 10), s = Place("smoke");
        Add<AudioSource>(heli); Add<AudioSource>(s); Add<ParticleEmitter>(s, e => e.emit = false);
        Transform[] wp = Enumerable.Range(0, 14).Select(i => Place("wp", "waypoint", 100, 10, 100 * i).transform).ToArray();
        return Add<heli1>(heli, c => { c.waypoint = wp; c.xplo = Place("xplo"); c.smoke = Add<helismoke>(s); });
    }

    [Fact]
    public void HeliSteersSmokesExplodes()
    {
        heli1 h = Heli();
        GameObject g = h.gameObject;
        Frame(); Hit(g, "waypoint"); Run(1);
        Assert.InRange(g.transform.forward.z, 0.6f, 0.8f);
        // Two missile hits start the smoke. Four more, six in all, destroy the heli and leave one
        // explosion clone.
        Hit(g, "missile"); Hit(g, "missile"); Run(0.3f);
        Assert.True(h.smoke.particleEmitter.emit && h.smoke.audio.playing);
        for (int i = 0; i < 4; i++) Hit(g, "missile");
        Frame();
        Assert.True(g == null && Count("xplo(Clone)") == 1);
    }

    [Fact]
    public void HeliWaypointRulesAndBotshootAttack()
    {
        heli1 h = Heli();
        GameObject g = h.gameObject, zone = Place("zone"), pl = Place("pl", "Player", 9999);
        Add<botshoot>(zone, c => c.other = h);
        Frame();
        // 13 is the last index of the fourteen waypoints, and the next waypoint hit wraps it to 0.
        h.currentWaypoint = 13;
        Hit(g, "waypoint"); Frame();
        Assert.Equal(0, h.currentWaypoint);
        // The seed is set just before the hit, so the index it yields, 13 here, is repeatable.
        Seed(1); Hit(g, "waypoint6"); Frame();
        Assert.Equal(13, h.currentWaypoint);
        Hit(g, "waypoint9"); Frame();
        Hit(g, "world"); Hit(g, "world"); Frame();
        Assert.Equal(1, h.currentWaypoint);
        // A player entering the zone turns attack on, and during the first second the heli's
        // rotation is expected to stay unchanged.
        Trigger(zone, "OnTriggerEnter", pl);
        Quaternion r = h.transform.rotation;
        Run(1);
        Assert.True(h.attack && r == h.transform.rotation);
        // About 8.1 seconds in, attack has ended and a stay does not restart it. Two seconds
        // later, an exit sets it again.
        Run(7.1f);
        Assert.False(h.attack);
        Trigger(zone, "OnTriggerStay", pl);
        Assert.False(h.attack);
        Run(2); Trigger(zone, "OnTriggerExit", pl);
        Assert.True(h.attack);
        Hit(g, "mine"); Frame();
        Assert.True(h == null);
    }

    [Fact]
    public void HelidieDiesAndRespawns()
    {
        spmaster.helihitlimit = 1;
        GameObject root = Place("heli"), body = Place("body"), viz = Place("viz");
        // The third argument to Create parents spawner under sp, whose yaw is expected at 22 after
        // the death.
        GameObject sp = Place("sp"), spawner = Create("spawner", "Untagged", sp), fx = Place("fx");
        spawner.transform.position = new Vector3(50, 0, 0);
        Add<Renderer>(viz); Add<Collider>(body); Add<Animation>(fx);
        Add<helidie>(body, c => { c.root = root.transform; c.viz = viz; c.xplo = Place("xplo"); c.spawner = spawner.transform; c.spawnerparent = sp.transform; c.spawnanim = Add<helispawnanim>(fx); });
        Frame();
        Assert.False(body.collider.enabled || viz.renderer.enabled);
        Run(3);
        Assert.True(body.collider.enabled && viz.renderer.enabled && fx.transform.localScale == Vector3.zero);
        Hit(body, "missile"); Hit(body, "missile");
        // Both factors are non-negative integers, so a product of 1 means the kill counter and the
        // explosion clone count are each exactly 1.
        Assert.Equal(1, spmaster.enemykill * Count("xplo(Clone)"));
        // 0.75 seconds after the death, the model is hidden and the root sits at the spawner's
        // world position, (50, 0, 0). The spawn effect reaches full scale 2.5 seconds later, and
        // the model reappears after 3 more.
        Run(0.75f);
        Assert.False(viz.renderer.enabled);
        Assert.Equal(22, sp.transform.eulerAngles.y, 3);
        Assert.Equal(spawner.transform.position, root.transform.position);
        Run(2.5f);
        Assert.Equal(new Vector3(1, 1, 1), fx.transform.localScale);
        Run(3);
        Assert.True(viz.renderer.enabled);
    }

    [Fact]
    public void HeliexploAndSpawnhelisp()
    {
        Place("cam", "MainCamera", 0, 0, -50);
        GameObject prefab = Place("heli"), x = Place("xplo"), te = Place("te");
        Add<spawnhelisp>(Place("spawn", null, 5), c => c.heli = prefab);
        Add<Renderer>(te); Add<AudioSource>(x); Add<heliexplo>(x, c => c.te = te);
        Frame();
        Assert.Equal(new Vector3(5, 0, 0), GameObject.Find("heli(Clone)").transform.position);
        Run(0.3f);
        Assert.True(te.renderer.enabled && x.audio.playing);
        Assert.Equal(-1, x.transform.forward.z, 3);
        // 0.3 seconds in, the sprite offset is expected at 0.747 on y. The explosion is gone by
        // 2.02 seconds.
        Assert.Equal(0.747f, te.renderer.material.mainTextureOffset.y, 3);
        Run(1.72f);
        Assert.True(x == null);
    }

    [Fact]
    public void EnemyPlaneDiesAndReturns()
    {
        GameObject pl = Place("plane"), prop = Place("prop"), body = Place("body"), col = Place("col");
        Add<Renderer>(pl); Add<Renderer>(prop); Add<Collider>(col);
        Animation anim = Add<Animation>(body);
        ParticleSystem part = Add<ParticleSystem>(body);
        resetplane rp = Add<resetplane>(Place("reset"), c => { c.resetplaneanim = anim.gameObject; c.col1 = c.col2 = col; });
        // hitlimit is 1, yet the first hit only starts the particles without a kill. After four
        // hits, exactly one kill and one clone of each explosion are expected.
        Add<enemyplanedie>(body, c => { c.hitlimit = 1; c.plane = pl; c.prop = prop; c.part = part; c.xplo = Place("x1"); c.xplo2 = Place("x2"); c.reset = rp; });
        Frame();
        Hit(body, "missile");
        Assert.True(part.playing && spmaster.enemykill == 0);
        for (int i = 0; i < 3; i++) Hit(body, "missile");
        Assert.Equal(1, spmaster.enemykill * Count("x1(Clone)") * Count("x2(Clone)"));
        Assert.False(pl.renderer.enabled || prop.renderer.enabled);
        // Around 4.1 seconds the particles stop, the collider is off and birth2 is current. By 8.1
        // seconds the plane, propeller and collider are back, with birth1 current.
        Run(4.1f);
        Assert.False(part.playing || col.collider.enabled || anim.clip != "birth2");
        Run(4);
        Assert.True(pl.renderer.enabled && prop.renderer.enabled && col.collider.enabled && anim.clip == "birth1");
    }

    /// <summary>
    /// Builds five circuit points with the enemy plane parented under p[1], using one collider as
    /// both s1 and s2. dynamic lets planegoround and planegoround2 be filled through the same field
    /// names, and the result converts back to the caller's declared type.
    /// </summary>
    static dynamic Round<T>() where T : Component, new()
    {
        Transform[] p = Enumerable.Range(0, 5).Select(i => Place("p").transform).ToArray();
        GameObject pl = Place("pl"), s = Place("s");
        Add<Animation>(pl); Add<Collider>(s);
        dynamic r = Add<T>(Place("round"));
        r.p = p; r.pl = pl; r.s1 = r.s2 = s;
        r.enemyplane = Create("enemy", "enemy", p[1].gameObject).transform;
        return r;
    }

    [Fact]
    public void PlanesCircleSwitchSkipAndFollow()
    {
        planegoround a = Round<planegoround>();
        planegoround2 b = Round<planegoround2>();
        GameObject w = Place("w"), w2 = Place("w2"), bot = Place("bot", "botplane", 100), f = Place("f"), f2 = Place("f2");
        Add<planeway>(w, c => c.otherscript = a); Add<planeway2>(w2, c => c.otherscript = b);
        Add<Renderer>(f); Add<Renderer>(f2); Add<followbot>(f, c => c.target = bot.transform); Add<followbot2>(f2, c => (c.target, c.planerendy) = (bot.transform, f2));
        Run(1);
        // After one second, p[1] is expected at local yaw 40. followbot closes on the bot at x 100
        // without reaching it, while followbot2 sits exactly on it.
        Assert.Equal(40, a.p[1].localEulerAngles.y, 1);
        Assert.InRange(f.transform.position.x, 90, 99.9f);
        Assert.Equal(bot.transform.position, f2.transform.position);
        // With seed 1, an enemy hit on w moves the enemy plane under p[2] and makes cycplaneleft
        // current on pl.
        Seed(1); Hit(w, "enemy"); Frame();
        Assert.True(a.enemyplane.parent == a.p[2] && a.pl.animation.clip == "cycplaneleft");
        // With seed 0, an enemy2 hit disables s1's collider. Six seconds later it is back on, and
        // the plane is parented under p[1].
        Seed(0); Hit(w2, "enemy2");
        Assert.False(b.s1.collider.enabled);
        Run(6);
        Assert.True(b.s1.collider.enabled && b.enemyplane.parent == b.p[1]);
        // Once the bot is destroyed, a new botplane at x -100 draws followbot to negative x within
        // two seconds.
        Object.Destroy(bot); Run(1.1f);
        Place("bot2", "botplane", -100); Run(2);
        Assert.True(f.transform.position.x < 0);
    }

    [Fact]
    public void PlanesLoopUntilStoploop()
    {
        GameObject pl = Place("pl"), g = Place("g");
        Add<Animation>(pl); Add<Animation>(g);
        looptheplane l = Add<looptheplane>(g, c => c.pl = pl);
        Frame();
        // Seed 0 leaves the loop unarmed and seed 1 arms it, making flyloop1 current and slowing
        // planeloop1 to 0.02. stoploop disarms it and restores 0.2 within 3.1 seconds.
        Seed(0); Hit(g, "loop");
        Assert.False(l.able);
        Seed(1); Hit(g, "loop");
        Assert.True(l.able && g.animation.clip == "flyloop1" && pl.animation["planeloop1"].speed == 0.02f);
        Send(g, "stoploop"); Run(3.1f);
        Assert.False(l.able || pl.animation["planeloop1"].speed != 0.2f);
    }

    [Fact]
    public void LasersReachMineAndToggle()
    {
        GameObject las = Place("laser"), las2 = Place("laser2");
        Add<Collider>(Place("mine", "mine", 0, 0, 20));
        Add<laserline>(las, c => c.offset = 1);
        Add<AudioSource>(las2); Add<laserline2>(las2);
        // Both lasers, 20 units from the mine along z, are expected at zero scale at 4.1 seconds.
        // At 8.1 seconds they are extended: laser2 to length 1 with its sound on, and laserline to
        // 19.5 with offset 1.
        Run(4.1f);
        Assert.True(las.transform.localScale == Vector3.zero && las2.transform.localScale == Vector3.zero && !las2.audio.playing);
        Run(4);
        Assert.True(las2.audio.playing && las2.transform.localScale.z == 1);
        Assert.Equal(19.5f, las.transform.localScale.z, 3);
    }

    [Fact]
    public void BeamsOnWhileTargetNear()
    {
        GameObject p = Place("player", "Player"), e = Place("enemy", "enemyplane", 0, 0, 500), bl = Place("blade"), st = Place("stream");
        GameObject rt = Place("rt", null, 0, 0, 5), ob = Place("ob", null, 0, 0, 5), bt = Place("bt", null, 0, 50, 30);
        Add<Renderer>(rt, r => r.enabled = false); Add<AudioSource>(rt); Add<Renderer>(ob); Add<AudioSource>(ob); Add<AudioSource>(bt);
        Add<Collider>(bl); Add<onoffblade>(bl); Add<Renderer>(st, r => r.enabled = false);
        ParticleSystem part = Add<ParticleSystem>(ob), bp = Add<ParticleSystem>(bt);
        Add<raytube>(rt, c => { c.target = p.transform; c.max = 10; c.aa = true; });
        Add<onoffbeam>(ob, c => { c.part = part; c.rad = 10; });
        Add<lookbeam>(rt, c => { c.target = p.transform; c.rad = 10; });
        Add<beamtarget>(bt, c => { c.target = p.transform; c.parent = st.transform; c.limit1 = 10; c.limit2 = -10; c.speed = 5; c.stream = st; c.part = bp; });
        Run(1.1f);
        // Within 1.1 seconds the ray tube, 5 units from the player, is tagged enemybot, visible
        // and sounding. The beam target is at y 100 with its stream and particles on.
        Assert.True(rt.tag == "enemybot" && rt.renderer.enabled && rt.audio.playing && st.renderer.enabled && bp.playing);
        // onoffbeam stays Untagged and the blade stays solid until mpmaster.gamestart is set.
        Assert.True(ob.tag == "Untagged" && !bl.collider.isTrigger);
        Assert.Equal(-1, rt.transform.forward.z, 3);
        Assert.Equal(100, bt.transform.position.y);
        mpmaster.gamestart = true;
        Run(1);
        Assert.True(ob.tag == "kill" && part.playing && bl.collider.isTrigger);
        p.transform.position = new Vector3(100, 0, 100);
        Run(1);
        Assert.True(rt.tag == "Untagged" && ob.tag == "Untagged");
        Assert.False(rt.renderer.enabled || rt.audio.playing || ob.renderer.enabled || st.renderer.enabled || bp.playing);
        // The enemy plane 3 units from ob is also enough to set the kill tag again.
        e.transform.position = new Vector3(0, 0, 8);
        Run(1);
        Assert.Equal("kill", ob.tag);
    }

    /// <summary>
    /// Each door is named after its type and gets particles p plus a parent whose Animation records
    /// door clips. dynamic lets the three door types share this setup.
    /// </summary>
    static dynamic Door<T>() where T : Component, new()
    {
        GameObject g = Place(typeof(T).Name), par = Place("par");
        Add<AudioSource>(g); Add<Animation>(par);
        dynamic d = Add<T>(g);
        d.p = Add<ParticleSystem>(g);
        d.parent = par;
        return d;
    }

    [Fact]
    public void DoorsOpenAndClose()
    {
        // The Player-tagged target starts at x 500, beyond the max of 50 given to the tube door
        // and passdoor.
        GameObject target = Place("t", "Player", 500), aa = Place("aa");
        doors d = Door<doors>();
        firstdoor f = Door<firstdoor>();
        tubedoors t = Door<tubedoors>();
        t.target = target.transform;
        t.max = 50;
        Add<AudioSource>(aa); Add<Animation>(aa);
        passdoor pd = Add<passdoor>(Place("pd"), c => { c.target = target.transform; c.max = 50; c.aa = aa; c.maximum = 10; });
        Frame();
        foreach (Component c in new Component[] { d, f, t }) Hit(c.gameObject, "missile");
        Assert.True(d.p.playing && t.p.playing && d.audio.playing && f.parent.animation.played.Count == 0);
        Run(1.1f);
        Assert.False(d.p.playing || t.p.playing);
        Run(5);
        Assert.Equal(new[] { "doors1", "doors2" }, d.parent.animation.played);
        Assert.Equal(new[] { "doors1", "doors2" }, t.parent.animation.played);
        // Bringing the target to the origin makes doors1 current on the tube door and stops aa's
        // take. Two seconds later, passdoor reaches its maximum of 10 on local z.
        target.transform.position = Vector3.zero;
        Run(1);
        Assert.True(t.parent.animation.clip == "doors1" && aa.animation["C4D Animation Take"].speed == 0);
        Run(2);
        Assert.Equal(10, pd.transform.localPosition.z, 3);
        Run(4);
        // Six seconds after firstdoor opens, passdoor is back at 0, doors2 is current on the tube
        // door, and aa's take runs at speed 1 again, with the target still at the origin.
        Hit(f.gameObject, "missile");
        Assert.Equal("doors1", f.parent.animation.clip);
        Run(6);
        Assert.Equal(0, pd.transform.localPosition.z, 3);
        Assert.True(t.parent.animation.clip == "doors2" && aa.animation["C4D Animation Take"].speed == 1);
    }

    [Fact]
    public void MinesSpinReverseChase()
    {
        GameObject rm = Place("rm"), arm = Place("arm"), sm = Place("sm");
        // tt 90 is expected to leave the mine at local z 91 after one second, and at 262 after a
        // mine hit on its arm plus 2.1 more seconds.
        rotomine r = Add<rotomine>(rm, c => c.tt = 90);
        Add<mineroto>(arm, c => c.rotomain = r);
        Place("pl", "Player", 100);
        // Without gravity, the slow mine's velocity is expected at 100 on x, toward the player at
        // x 100. The mine is gone by 10.1 seconds.
        Add<Rigidbody>(sm, b => b.useGravity = false); Add<slowmine>(sm);
        Run(1);
        Assert.Equal(91, rm.transform.localEulerAngles.z, 1);
        Assert.Equal(100, sm.rigidbody.velocity.x, 3);
        Hit(arm, "mine");
        Run(2.1f);
        Assert.Equal(262, rm.transform.localEulerAngles.z, 1);
        Run(7);
        Assert.True(sm == null);
    }

    [Fact]
    public void ZonesAndShipupdown()
    {
        GameObject craft = Place("craft", "SpaceCraft"), exit = Place("exit", null, 100, 50, -20), portal = Place("portal"), sb = Place("sb"), pp = Place("pp");
        Add<Rigidbody>(craft); Add<slowdown>(craft); Add<AudioSource>(portal); Add<scalebeam>(sb, c => c.p = pp.transform);
        Light lt = Add<Light>(Place("lt"));
        Add<portalexit>(portal, c => { c.exit = exit.transform; c.plane = craft.transform; c.lt = lt; });
        Frame();
        // Entering the portal moves the craft to the exit, sets the light range to 2300 and plays
        // the sound. Half a second later the range is 230.
        Trigger(portal, "OnTriggerEnter", craft);
        Assert.True(craft.transform.position == exit.transform.position && lt.range == 2300 && portal.audio.playing);
        Run(0.5f);
        Assert.Equal(230, lt.range);
        Hit(craft, "slow");
        Assert.Equal(1.2f, craft.rigidbody.mass);
        Hit(craft, "slow", "OnTriggerExit");
        Assert.Equal(1, craft.rigidbody.mass);
        Hit(sb, "world"); Hit(sb, "world", "OnTriggerStay"); Hit(sb, "world", "OnTriggerExit");
        Assert.Equal(1.6f, pp.transform.localScale.y, 3);
        GameObject floor = Place("floor"), ship = Place("ship", null, 0, 50);
        // With a floor widened to 1000 by 1000, a ship starting at y 50 is expected at 85 and
        // rising after a frame. From y 300 it is expected at 250 with vertical speed under 0.4.
        floor.transform.localScale = new Vector3(1000, 1, 1000);
        Add<Collider>(floor); Add<shipupdown>(ship);
        Rigidbody rb = Add<Rigidbody>(ship, r => r.useGravity = false);
        Frame();
        Assert.True(ship.transform.position.y == 85 && rb.velocity.y > 0);
        ship.transform.position = new Vector3(0, 300, 0);
        Frame();
        Assert.True(ship.transform.position.y == 250 && rb.velocity.y < 0.4f);
    }

    [Fact]
    public void MissilesArmAndExplodeOnce()
    {
        GameObject xplo = Place("xplo"), m = Place("m", "missile"), s = Place("s", "missile");
        Add<misexplo>(m, c => c.xplo = xplo); Add<misexsnake>(s, c => c.xplo = xplo);
        Frame();
        // A world hit before 0.3 seconds explodes nothing. Once armed, the missile ignores Player,
        // waypoint and missile tags, and the snake missile ignores world.
        Hit(m, "world");
        Run(0.3f);
        foreach (string tag in new[] { "Player", "waypoint", "missile" }) Hit(m, tag);
        Hit(s, "world");
        Assert.Equal(0, Count("xplo(Clone)"));
        // Each missile explodes once, so three more hits add only two clones. Both missiles still
        // exist 0.06 seconds later and are gone after the next frame.
        Hit(m, "world"); Hit(m, "world"); Hit(s, "mine");
        Assert.Equal(2, Count("xplo(Clone)"));
        Run(0.06f);
        Assert.True(m != null && s != null);
        Frame();
        Assert.True(m == null && s == null);
    }

    [Fact]
    public void MissilesHeadFlyHitAndExpire()
    {
        GameObject pl = Place("pl", "Player"), fish = Place("pf-fish sp"), cm = Place("cm"), g = Place("g"), am = Place("am", null, 10), mx = Place("mx");
        GameObject craft = Place("craft", "SpaceCraft", 50), spawn = Place("Spawn", null, 0, 100), mis = Place("mis", "Missile");
        pl.transform.rotation = Quaternion.Euler(0, 90, 0);
        fish.transform.rotation = Quaternion.Euler(0, 45, 0);
        Add<clustermainmissile>(cm, c => c.speed = 100); Add<missilegrouproto>(g); Add<misexplo>(mx); Add<Camera>(Place("cam", "MainCamera"));
        Add<arcticmissilesteer>(am, c => c.target = pl.transform);
        Rigidbody rb = Add<Rigidbody>(mis, r => r.useGravity = false);
        Add<MissileTrajectory>(mis, c => c.explosion = Place("boom"));
        Frame();
        Assert.True(rb.velocity.y > 1.4f && rb.velocity.z > 14.3f);
        // A hit on the craft at (50, 0, 0) with normal -x sends the craft to the Spawn object's
        // position and leaves two boom clones.
        Collide(mis, craft, new Vector3(50, 0, 0), new Vector3(-1, 0, 0));
        Assert.True(craft.transform.position == spawn.transform.position && Count("boom(Clone)") == 2);
        Run(0.98f);
        Assert.True(mis == null);
        Assert.Equal(45, g.transform.eulerAngles.y, 2);
        // arcticmissilesteer at x 10 faces the player at the origin, with forward -1 on x.
        Assert.Equal(-1, am.transform.forward.x, 3);
        Assert.Equal(100, cm.transform.position.x, 3);
        // Both missiles survive 6.94 seconds and are gone 0.06 seconds later.
        Run(5.96f);
        Assert.True(cm != null && mx != null);
        Run(0.06f);
        Assert.True(cm == null && mx == null);
    }

    [Fact]
    public void ConstrainMotionCancelsTheDisabledAxesEachStep()
    {
        GameObject g = Place("tank");
        Rigidbody r = Add<Rigidbody>(g, b => { b.useGravity = false; b.velocity = new Vector3(1, 2, 3); });
        // Disabling y motion zeroes that velocity component on the next step and keeps x and z.
        Add<ConstrainMotion>(g, c => c.yMotion = false);
        Frame();
        Assert.Equal(new Vector3(1, 0, 3), r.velocity);
    }
}
