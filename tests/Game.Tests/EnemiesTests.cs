using System.Linq;
using UnityEngine;
using Xunit;

public class EnemiesTests : SceneTest
{
    internal static GameObject O(string n, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
    {
        GameObject g = Host.Create(n, tag);
        g.transform.position = new Vector3(x, y, z);
        return g;
    }
    internal static T A<T>(GameObject g, System.Action<T> s = null) where T : Component, new() { return Host.Add(g, s); }
    internal static void Hit(GameObject g, string tag, string msg = "OnTriggerEnter") { Host.Trigger(g, msg, O(tag, tag, 9999, 9999, 9999)); }
    internal static int Count(string name) { return Host.objects.Count(o => o.name == name); }

    static heli1 Heli()
    {
        GameObject heli = O("heli", "enemybot", 0, 10, 0), s = Host.Create("smoke", "Untagged", heli);
        A<AudioSource>(heli);
        A<AudioSource>(s);
        A<ParticleEmitter>(s, e => e.emit = false);
        Transform[] wp = Enumerable.Range(0, 14).Select(i => O("wp", "waypoint", 100, 10, 100 * i).transform).ToArray();
        return A<heli1>(heli, c => { c.waypoint = wp; c.xplo = O("xplo"); c.smoke = A<helismoke>(s); });
    }

    [Fact]
    public void HeliSteersToItsWaypointsSmokesAtTwoHitsAndExplodesAtSix()
    {
        heli1 h = Heli();
        GameObject heli = h.gameObject;
        Host.Run(1);
        Assert.InRange(heli.transform.forward.x, 0.9f, 1);
        Assert.Equal(1.2f, heli.audio.pitch, 3);
        Hit(heli, "waypoint");
        Host.Run(1);
        Assert.InRange(heli.transform.forward.z, 0.6f, 0.8f);
        Hit(heli, "missile");
        Hit(heli, "missile");
        Host.Run(0.3f);
        Assert.True(h.smoke.particleEmitter.emit && h.smoke.audio.playing);
        for (int i = 0; i < 4; i++) Hit(heli, "missile");
        Host.Frame();
        Assert.True(heli == null);
        Assert.Equal(1, Count("xplo(Clone)"));
    }

    [Fact]
    public void HeliWaypointIndexWrapsReversesSkipsOnceAndAMineKills()
    {
        heli1 h = Heli();
        Host.Frame();
        h.currentWaypoint = 13;
        Hit(h.gameObject, "waypoint");
        Host.Frame();
        Assert.Equal(0, h.currentWaypoint);
        Host.Seed(1);
        Hit(h.gameObject, "waypoint6");
        Host.Frame();
        Assert.Equal(13, h.currentWaypoint);
        Hit(h.gameObject, "waypoint9");
        Host.Frame();
        Hit(h.gameObject, "world");
        Hit(h.gameObject, "world");
        Host.Frame();
        Assert.Equal(1, h.currentWaypoint);
        Hit(h.gameObject, "mine");
        Host.Frame();
        Assert.True(h == null);
    }

    [Fact]
    public void BotshootStartsTheHeliAttackOncePerCooldown()
    {
        heli1 h = Heli();
        botshoot b = A<botshoot>(O("zone"), c => c.other = h);
        GameObject pl = O("pl", "Player", 9999, 0, 0);
        Host.Frame();
        Host.Trigger(b.gameObject, "OnTriggerEnter", pl);
        Quaternion r = h.transform.rotation;
        Host.Run(1);
        Assert.True(h.attack);
        Assert.Equal(r, h.transform.rotation);
        Host.Run(7.1f);
        Assert.False(h.attack);
        Host.Trigger(b.gameObject, "OnTriggerStay", pl);
        Assert.False(h.attack);
        Host.Run(2);
        Host.Trigger(b.gameObject, "OnTriggerExit", pl);
        Assert.True(h.attack);
        Host.Trigger(h.gameObject, "OnTriggerEnter", pl);
        Assert.False(h.attack);
    }

    [Fact]
    public void HelidieHidesAtSpawnExplodesPastTheLimitAndRespawnsAtTheTurnedSpawner()
    {
        spmaster.helihitlimit = 1;
        GameObject root = O("heli"), body = Host.Create("body", "Untagged", root), viz = Host.Create("viz", "Untagged", root);
        GameObject sp = O("sp"), spawner = Host.Create("spawner", "Untagged", sp), fx = O("fx");
        spawner.transform.position = new Vector3(50, 0, 0);
        A<Renderer>(viz);
        A<Collider>(body);
        A<Animation>(fx, a => a.clip = "helispawn");
        A<helidie>(body, c => { c.root = root.transform; c.viz = viz; c.xplo = O("xplo"); c.spawner = spawner.transform; c.spawnerparent = sp.transform; c.spawnanim = A<helispawnanim>(fx); });
        Host.Frame();
        Assert.False(body.collider.enabled || viz.renderer.enabled);
        Host.Run(3);
        Assert.True(body.collider.enabled && viz.renderer.enabled);
        Assert.Equal(Vector3.zero, fx.transform.localScale);
        Hit(body, "missile");
        Assert.Equal(0, spmaster.enemykill);
        Hit(body, "missile");
        Assert.Equal(1, spmaster.enemykill);
        Assert.Equal(1, Count("xplo(Clone)"));
        Host.Run(0.75f);
        Assert.False(viz.renderer.enabled);
        Assert.Equal(22, sp.transform.eulerAngles.y, 3);
        Assert.Equal(spawner.transform.position, root.transform.position);
        Host.Run(2.5f);
        Assert.Equal(Vector3.one, fx.transform.localScale);
        Assert.Equal(2, fx.animation.played.Count);
        Host.Run(3);
        Assert.True(viz.renderer.enabled);
    }

    [Fact]
    public void HeliexploFacesTheCameraStepsItsSpriteAndGoesAfter2sAndSpawnhelispSpawnsOne()
    {
        O("cam", "MainCamera", 0, 0, -50);
        GameObject prefab = O("heli"), x = O("xplo"), te = Host.Create("te", "Untagged", x);
        A<spawnhelisp>(O("spawn", "Untagged", 5, 0, 0), c => c.heli = prefab);
        A<Renderer>(te);
        A<AudioSource>(x);
        A<heliexplo>(x, c => c.te = te);
        Host.Frame();
        Assert.Equal(new Vector3(5, 0, 0), GameObject.Find("heli(Clone)").transform.position);
        Assert.False(te.renderer.enabled);
        Host.Run(0.3f);
        Assert.True(te.renderer.enabled && x.audio.playing);
        Assert.Equal(-1, x.transform.forward.z, 3);
        Assert.Equal(0.747f, te.renderer.material.mainTextureOffset.y, 3);
        Host.Run(1.72f);
        Assert.True(x == null);
    }

    [Fact]
    public void EnemyPlaneDiesPastItsHitlimitAndReturnsAfter8s()
    {
        GameObject pl = O("plane"), prop = O("prop"), body = O("body"), c1 = O("c1"), c2 = O("c2");
        A<Renderer>(pl);
        A<Renderer>(prop);
        A<Collider>(c1);
        A<Collider>(c2);
        Animation anim = A<Animation>(O("anim"));
        ParticleSystem part = A<ParticleSystem>(O("part"));
        resetplane rp = A<resetplane>(O("reset"), c => { c.resetplaneanim = anim.gameObject; c.col1 = c1; c.col2 = c2; });
        A<enemyplanedie>(body, c => { c.hitlimit = 1; c.plane = pl; c.prop = prop; c.part = part; c.xplo = O("x1"); c.xplo2 = O("x2"); c.reset = rp; });
        Host.Frame();
        Hit(body, "missile");
        Assert.True(part.playing);
        Assert.Equal(0, spmaster.enemykill);
        Hit(body, "missile");
        Hit(body, "missile");
        Hit(body, "missile");
        Assert.Equal(1, spmaster.enemykill);
        Assert.Equal(1, Count("x1(Clone)") * Count("x2(Clone)"));
        Assert.False(pl.renderer.enabled || prop.renderer.enabled);
        Host.Run(4.1f);
        Assert.False(part.playing || c1.collider.enabled || c2.collider.enabled);
        Assert.Equal("birth2", anim.clip);
        Host.Run(4);
        Assert.True(pl.renderer.enabled && prop.renderer.enabled && c1.collider.enabled && c2.collider.enabled);
        Assert.Equal("birth1", anim.clip);
    }

    static dynamic Round<T>() where T : Component, new()
    {
        Transform[] p = Enumerable.Range(0, 5).Select(i => O("p").transform).ToArray();
        GameObject pl = O("pl"), s1 = O("s1"), s2 = O("s2");
        A<Animation>(pl);
        A<Collider>(s1);
        A<Collider>(s2);
        dynamic r = A<T>(O("round"));
        r.p = p;
        r.pl = pl;
        r.s1 = s1;
        r.s2 = s2;
        r.enemyplane = Host.Create("enemy", "enemy", p[1].gameObject).transform;
        return r;
    }

    [Fact]
    public void PlanesCircleThePivotAndEachPlanewaySwitchesPivotOrDropsCollidersAtEvenOdds()
    {
        planegoround a = Round<planegoround>();
        planegoround2 b = Round<planegoround2>();
        planeway w = A<planeway>(O("w"), c => c.otherscript = a);
        planeway2 w2 = A<planeway2>(O("w2"), c => c.otherscript = b);
        Host.Run(1);
        Assert.Equal(40, a.p[1].localEulerAngles.y, 1);
        Host.Seed(1);
        Hit(w.gameObject, "enemy");
        Host.Frame();
        Assert.Same(a.p[2], a.enemyplane.parent);
        Assert.Equal("cycplaneleft", a.pl.animation.clip);
        Host.Seed(0);
        Hit(w2.gameObject, "enemy2");
        Assert.False(b.s1.collider.enabled || b.s2.collider.enabled);
        Host.Run(6);
        Assert.True(b.s1.collider.enabled && b.s2.collider.enabled);
        Assert.Same(b.p[1], b.enemyplane.parent);
    }

    [Fact]
    public void PlanesLoopOnTheirTagsAtSixInElevenAndStoploopEndsIt()
    {
        GameObject pl = O("pl"), g = O("g"), g2 = O("g2");
        A<Animation>(pl);
        A<Animation>(g);
        A<Animation>(g2);
        looptheplane l = A<looptheplane>(g, c => c.pl = pl);
        A<looptheplane2>(g2, c => c.pl = pl);
        Host.Frame();
        Host.Seed(0);
        Hit(g, "loop");
        Assert.False(l.able);
        Host.Seed(1);
        Hit(g, "loop2");
        Hit(g, "loop");
        Assert.True(l.able);
        Assert.Equal("flyloop1", g.animation.clip);
        Assert.Equal(0.02f, pl.animation["planeloop1"].speed);
        Host.Send(g, "stoploop");
        Assert.Equal(0.2f, pl.animation["planeloop1"].speed);
        Host.Run(3.1f);
        Assert.False(l.able);
        Host.Seed(1);
        Hit(g2, "loop2");
        Assert.Equal("flyloop2", g2.animation.clip);
    }

    [Fact]
    public void FollowbotsFollowTheBotPlaneAndStandDownWhenItIsGone()
    {
        GameObject bot = O("bot", "botplane", 100, 0, 0), f = O("f", "enemyplane"), f2 = O("f2", "enemyplane"), rend = O("r"), s1 = O("s1");
        A<Renderer>(f);
        A<Renderer>(rend);
        A<followbot>(f, c => { c.target = bot.transform; c.smoke1 = s1; });
        A<followbot2>(f2, c => { c.target = bot.transform; c.planerendy = rend; });
        Host.Run(1);
        Assert.InRange(f.transform.position.x, 90, 99.9f);
        Assert.Equal(bot.transform.position, f2.transform.position);
        Object.Destroy(bot);
        Host.Run(0.04f);
        Assert.Equal("Untagged", f.tag);
        Assert.Equal("Untagged", f2.tag);
        Assert.True(s1 == null);
        Assert.False(rend.renderer.enabled);
    }
}
