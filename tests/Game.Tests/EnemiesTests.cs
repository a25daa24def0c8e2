using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.Host;

public class EnemiesTests : SceneTest
{
    static GameObject O(string n, string tag = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject g = Create(n, tag ?? "Untagged");
        g.transform.position = new Vector3(x, y, z);
        return g;
    }
    static T A<T>(GameObject g, System.Action<T> s = null) where T : Component, new() { return Add(g, s); }
    static void Hit(GameObject g, string tag, string msg = "OnTriggerEnter") { Trigger(g, msg, O(tag, tag, 9999, 9999, 9999)); }
    static int Count(string name) { return objects.Count(o => o.name == name); }

    static heli1 Heli()
    {
        GameObject heli = O("heli", "enemybot", 0, 10), s = O("smoke");
        A<AudioSource>(heli); A<AudioSource>(s); A<ParticleEmitter>(s, e => e.emit = false);
        Transform[] wp = Enumerable.Range(0, 14).Select(i => O("wp", "waypoint", 100, 10, 100 * i).transform).ToArray();
        return A<heli1>(heli, c => { c.waypoint = wp; c.xplo = O("xplo"); c.smoke = A<helismoke>(s); });
    }

    [Fact]
    public void HeliSteersSmokesExplodes()
    {
        heli1 h = Heli();
        GameObject g = h.gameObject;
        Frame(); Hit(g, "waypoint"); Run(1);
        Assert.InRange(g.transform.forward.z, 0.6f, 0.8f);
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
        GameObject g = h.gameObject, zone = O("zone"), pl = O("pl", "Player", 9999);
        A<botshoot>(zone, c => c.other = h);
        Frame();
        h.currentWaypoint = 13;
        Hit(g, "waypoint"); Frame();
        Assert.Equal(0, h.currentWaypoint);
        Seed(1); Hit(g, "waypoint6"); Frame();
        Assert.Equal(13, h.currentWaypoint);
        Hit(g, "waypoint9"); Frame();
        Hit(g, "world"); Hit(g, "world"); Frame();
        Assert.Equal(1, h.currentWaypoint);
        Trigger(zone, "OnTriggerEnter", pl);
        Quaternion r = h.transform.rotation;
        Run(1);
        Assert.True(h.attack && r == h.transform.rotation);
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
        GameObject root = O("heli"), body = O("body"), viz = O("viz");
        GameObject sp = O("sp"), spawner = Create("spawner", "Untagged", sp), fx = O("fx");
        spawner.transform.position = new Vector3(50, 0, 0);
        A<Renderer>(viz); A<Collider>(body); A<Animation>(fx);
        A<helidie>(body, c => { c.root = root.transform; c.viz = viz; c.xplo = O("xplo"); c.spawner = spawner.transform; c.spawnerparent = sp.transform; c.spawnanim = A<helispawnanim>(fx); });
        Frame();
        Assert.False(body.collider.enabled || viz.renderer.enabled);
        Run(3);
        Assert.True(body.collider.enabled && viz.renderer.enabled && fx.transform.localScale == Vector3.zero);
        Hit(body, "missile"); Hit(body, "missile");
        Assert.Equal(1, spmaster.enemykill * Count("xplo(Clone)"));
        Run(0.75f);
        Assert.False(viz.renderer.enabled);
        Assert.Equal(22, sp.transform.eulerAngles.y, 3);
        Assert.Equal(spawner.transform.position, root.transform.position);
        Run(2.5f);
        Assert.Equal(Vector3.one, fx.transform.localScale);
        Run(3);
        Assert.True(viz.renderer.enabled);
    }

    [Fact]
    public void HeliexploAndSpawnhelisp()
    {
        O("cam", "MainCamera", 0, 0, -50);
        GameObject prefab = O("heli"), x = O("xplo"), te = O("te");
        A<spawnhelisp>(O("spawn", null, 5), c => c.heli = prefab);
        A<Renderer>(te); A<AudioSource>(x); A<heliexplo>(x, c => c.te = te);
        Frame();
        Assert.Equal(new Vector3(5, 0, 0), GameObject.Find("heli(Clone)").transform.position);
        Run(0.3f);
        Assert.True(te.renderer.enabled && x.audio.playing);
        Assert.Equal(-1, x.transform.forward.z, 3);
        Assert.Equal(0.747f, te.renderer.material.mainTextureOffset.y, 3);
        Run(1.72f);
        Assert.True(x == null);
    }

    [Fact]
    public void EnemyPlaneDiesAndReturns()
    {
        GameObject pl = O("plane"), prop = O("prop"), body = O("body"), col = O("col");
        A<Renderer>(pl); A<Renderer>(prop); A<Collider>(col);
        Animation anim = A<Animation>(body);
        ParticleSystem part = A<ParticleSystem>(body);
        resetplane rp = A<resetplane>(O("reset"), c => { c.resetplaneanim = anim.gameObject; c.col1 = c.col2 = col; });
        A<enemyplanedie>(body, c => { c.hitlimit = 1; c.plane = pl; c.prop = prop; c.part = part; c.xplo = O("x1"); c.xplo2 = O("x2"); c.reset = rp; });
        Frame();
        Hit(body, "missile");
        Assert.True(part.playing && spmaster.enemykill == 0);
        for (int i = 0; i < 3; i++) Hit(body, "missile");
        Assert.Equal(1, spmaster.enemykill * Count("x1(Clone)") * Count("x2(Clone)"));
        Assert.False(pl.renderer.enabled || prop.renderer.enabled);
        Run(4.1f);
        Assert.False(part.playing || col.collider.enabled || anim.clip != "birth2");
        Run(4);
        Assert.True(pl.renderer.enabled && prop.renderer.enabled && col.collider.enabled && anim.clip == "birth1");
    }

    static dynamic Round<T>() where T : Component, new()
    {
        Transform[] p = Enumerable.Range(0, 5).Select(i => O("p").transform).ToArray();
        GameObject pl = O("pl"), s = O("s");
        A<Animation>(pl); A<Collider>(s);
        dynamic r = A<T>(O("round"));
        r.p = p; r.pl = pl; r.s1 = r.s2 = s;
        r.enemyplane = Create("enemy", "enemy", p[1].gameObject).transform;
        return r;
    }

    [Fact]
    public void PlanesCircleSwitchSkipAndFollow()
    {
        planegoround a = Round<planegoround>();
        planegoround2 b = Round<planegoround2>();
        GameObject w = O("w"), w2 = O("w2"), bot = O("bot", "botplane", 100), f = O("f"), f2 = O("f2");
        A<planeway>(w, c => c.otherscript = a); A<planeway2>(w2, c => c.otherscript = b);
        A<followbot>(f, c => c.target = bot.transform); A<followbot2>(f2, c => c.target = bot.transform);
        Run(1);
        Assert.Equal(40, a.p[1].localEulerAngles.y, 1);
        Assert.InRange(f.transform.position.x, 90, 99.9f);
        Assert.Equal(bot.transform.position, f2.transform.position);
        Seed(1); Hit(w, "enemy"); Frame();
        Assert.True(a.enemyplane.parent == a.p[2] && a.pl.animation.clip == "cycplaneleft");
        Seed(0); Hit(w2, "enemy2");
        Assert.False(b.s1.collider.enabled);
        Run(6);
        Assert.True(b.s1.collider.enabled && b.enemyplane.parent == b.p[1]);
    }

    [Fact]
    public void PlanesLoopUntilStoploop()
    {
        GameObject pl = O("pl"), g = O("g");
        A<Animation>(pl); A<Animation>(g);
        looptheplane l = A<looptheplane>(g, c => c.pl = pl);
        Frame();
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
        GameObject las = O("laser"), las2 = O("laser2");
        A<Collider>(O("mine", "mine", 0, 0, 20));
        A<laserline>(las, c => c.offset = 1);
        A<AudioSource>(las2); A<laserline2>(las2);
        Run(4.1f);
        Assert.True(las.transform.localScale == Vector3.zero && las2.transform.localScale == Vector3.zero && !las2.audio.playing);
        Run(4);
        Assert.True(las2.audio.playing && las2.transform.localScale.z == 1);
        Assert.Equal(19.5f, las.transform.localScale.z, 3);
    }

    [Fact]
    public void BeamsOnWhileTargetNear()
    {
        GameObject p = O("player", "Player"), e = O("enemy", "enemyplane", 0, 0, 500), bl = O("blade"), st = O("stream");
        GameObject rt = O("rt", null, 0, 0, 5), ob = O("ob", null, 0, 0, 5), bt = O("bt", null, 0, 50, 30);
        A<Renderer>(rt, r => r.enabled = false); A<AudioSource>(rt); A<Renderer>(ob); A<AudioSource>(ob); A<AudioSource>(bt);
        A<Collider>(bl); A<onoffblade>(bl); A<Renderer>(st, r => r.enabled = false);
        ParticleSystem part = A<ParticleSystem>(ob), bp = A<ParticleSystem>(bt);
        A<raytube>(rt, c => { c.target = p.transform; c.max = 10; c.aa = true; });
        A<onoffbeam>(ob, c => { c.part = part; c.rad = 10; });
        A<lookbeam>(rt, c => { c.target = p.transform; c.rad = 10; });
        A<beamtarget>(bt, c => { c.target = p.transform; c.parent = st.transform; c.limit1 = 10; c.limit2 = -10; c.speed = 5; c.stream = st; c.part = bp; });
        Run(1.1f);
        Assert.True(rt.tag == "enemybot" && rt.renderer.enabled && rt.audio.playing && st.renderer.enabled && bp.playing);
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
        e.transform.position = new Vector3(0, 0, 8);
        Run(1);
        Assert.Equal("kill", ob.tag);
    }

    static dynamic Door<T>() where T : Component, new()
    {
        GameObject g = O(typeof(T).Name), par = O("par");
        A<AudioSource>(g); A<Animation>(par);
        dynamic d = A<T>(g);
        d.p = A<ParticleSystem>(g);
        d.parent = par;
        return d;
    }

    [Fact]
    public void DoorsOpenAndClose()
    {
        GameObject target = O("t", "Player", 500), aa = O("aa");
        doors d = Door<doors>();
        firstdoor f = Door<firstdoor>();
        tubedoors t = Door<tubedoors>();
        t.target = target.transform;
        t.max = 50;
        A<AudioSource>(aa); A<Animation>(aa);
        passdoor pd = A<passdoor>(O("pd"), c => { c.target = target.transform; c.max = 50; c.aa = aa; c.maximum = 10; });
        Frame();
        foreach (Component c in new Component[] { d, f, t }) Hit(c.gameObject, "missile");
        Assert.True(d.p.playing && t.p.playing && d.audio.playing && f.parent.animation.played.Count == 0);
        Run(1.1f);
        Assert.False(d.p.playing || t.p.playing);
        Run(5);
        Assert.Equal(new[] { "doors1", "doors2" }, d.parent.animation.played);
        Assert.Equal(new[] { "doors1", "doors2" }, t.parent.animation.played);
        target.transform.position = Vector3.zero;
        Run(1);
        Assert.True(t.parent.animation.clip == "doors1" && aa.animation["C4D Animation Take"].speed == 0);
        Run(2);
        Assert.Equal(10, pd.transform.localPosition.z, 3);
        Run(4);
        Hit(f.gameObject, "missile");
        Assert.Equal("doors1", f.parent.animation.clip);
        Run(6);
        Assert.Equal(0, pd.transform.localPosition.z, 3);
        Assert.True(t.parent.animation.clip == "doors2" && aa.animation["C4D Animation Take"].speed == 1);
    }

    [Fact]
    public void MinesSpinReverseChase()
    {
        GameObject rm = O("rm"), arm = O("arm"), sm = O("sm");
        rotomine r = A<rotomine>(rm, c => c.tt = 90);
        A<mineroto>(arm, c => c.rotomain = r);
        O("pl", "Player", 100);
        A<Rigidbody>(sm, b => b.useGravity = false); A<slowmine>(sm);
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
        GameObject craft = O("craft", "SpaceCraft"), exit = O("exit", null, 100, 50, -20), portal = O("portal"), sb = O("sb"), pp = O("pp");
        A<Rigidbody>(craft); A<slowdown>(craft); A<AudioSource>(portal); A<scalebeam>(sb, c => c.p = pp.transform);
        Light lt = A<Light>(O("lt"));
        A<portalexit>(portal, c => { c.exit = exit.transform; c.plane = craft.transform; c.lt = lt; });
        Frame();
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
        GameObject floor = O("floor"), ship = O("ship", null, 0, 50);
        floor.transform.localScale = new Vector3(1000, 1, 1000);
        A<Collider>(floor); A<shipupdown>(ship);
        Rigidbody rb = A<Rigidbody>(ship, r => r.useGravity = false);
        Frame();
        Assert.True(ship.transform.position.y == 85 && rb.velocity.y > 0);
        ship.transform.position = new Vector3(0, 300, 0);
        Frame();
        Assert.True(ship.transform.position.y == 250 && rb.velocity.y < 0.4f);
    }

    [Fact]
    public void MissilesArmAndExplodeOnce()
    {
        GameObject xplo = O("xplo"), m = O("m", "missile"), s = O("s", "missile");
        A<misexplo>(m, c => c.xplo = xplo); A<misexsnake>(s, c => c.xplo = xplo);
        Frame();
        Hit(m, "world");
        Run(0.3f);
        foreach (string tag in new[] { "Player", "waypoint", "missile" }) Hit(m, tag);
        Hit(s, "world");
        Assert.Equal(0, Count("xplo(Clone)"));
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
        GameObject pl = O("pl", "Player"), fish = O("pf-fish sp"), cm = O("cm"), g = O("g"), am = O("am", null, 10), mx = O("mx");
        GameObject craft = O("craft", "SpaceCraft", 50), spawn = O("Spawn", null, 0, 100), mis = O("mis", "Missile");
        pl.transform.rotation = Quaternion.Euler(0, 90, 0);
        fish.transform.rotation = Quaternion.Euler(0, 45, 0);
        A<clustermainmissile>(cm, c => c.speed = 100); A<missilegrouproto>(g); A<misexplo>(mx); A<Camera>(O("cam", "MainCamera"));
        A<arcticmissilesteer>(am, c => c.target = pl.transform);
        Rigidbody rb = A<Rigidbody>(mis, r => r.useGravity = false);
        A<MissileTrajectory>(mis, c => c.explosion = O("boom"));
        Frame();
        Assert.True(rb.velocity.y > 1.4f && rb.velocity.z > 14.3f);
        Collide(mis, craft, new Vector3(50, 0, 0), new Vector3(-1, 0, 0));
        Assert.True(craft.transform.position == spawn.transform.position && Count("boom(Clone)") == 2);
        Run(0.98f);
        Assert.True(mis == null);
        Assert.Equal(45, g.transform.eulerAngles.y, 2);
        Assert.Equal(-1, am.transform.forward.x, 3);
        Assert.Equal(100, cm.transform.position.x, 3);
        Run(5.96f);
        Assert.True(cm != null && mx != null);
        Run(0.06f);
        Assert.True(cm == null && mx == null);
    }

    [Fact]
    public void ConstrainMotionCancelsTheFlaggedAxesEachStep()
    {
        GameObject g = O("tank");
        Rigidbody r = A<Rigidbody>(g, b => { b.useGravity = false; b.velocity = new Vector3(1, 2, 3); });
        A<ConstrainMotion>(g, c => c.yMotion = false);
        Frame();
        Assert.Equal(new Vector3(0, 2, 0), r.velocity);
    }
}
