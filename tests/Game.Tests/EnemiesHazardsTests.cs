using UnityEngine;
using Xunit;
using static EnemiesTests;

public class EnemiesHazardsTests : SceneTest
{
    [Fact]
    public void LasersReachTheMineAndSwitchOffAndOnInTurn()
    {
        GameObject las = O("laser"), las2 = O("laser2"), mine = O("mine", "mine", 0, 0, 20);
        A<Collider>(mine);
        A<laserline>(las, c => c.offset = 1);
        A<AudioSource>(las2);
        A<laserline2>(las2, c => c.offset = 1);
        Host.Run(1);
        Assert.Equal(19.5f, las.transform.localScale.z, 3);
        Host.Run(3.1f);
        Assert.Equal(Vector3.zero, las.transform.localScale);
        Assert.Equal(Vector3.zero, las2.transform.localScale);
        Assert.False(las2.audio.playing);
        Host.Run(2);
        Assert.True(las2.audio.playing);
        Assert.Equal(1, las2.transform.localScale.z);
        Assert.InRange(las2.transform.localEulerAngles.y, 230, 280);
        Host.Run(2);
        Assert.Equal(19.5f, las.transform.localScale.z, 3);
    }

    [Fact]
    public void BeamsSwitchOnWhileTheirTargetIsNearAndOnoffbeamOnceTheGameStarted()
    {
        GameObject p = O("player", "Player"), e = O("enemy", "enemyplane", 0, 0, 500);
        GameObject rt = O("rt", "Untagged", 0, 0, 5), ob = O("ob", "Untagged", 0, 0, 5), lb = O("lb", "Untagged", 0, 0, 5);
        GameObject bl = O("blade"), st = O("stream"), bt = O("bt", "Untagged", 0, 50, 30);
        A<Renderer>(rt, r => r.enabled = false);
        A<AudioSource>(rt);
        A<raytube>(rt, c => { c.target = p.transform; c.max = 10; c.aa = true; });
        A<Renderer>(ob);
        A<AudioSource>(ob);
        ParticleSystem part = A<ParticleSystem>(ob);
        A<onoffbeam>(ob, c => { c.part = part; c.rad = 10; });
        A<lookbeam>(lb, c => { c.target = p.transform; c.rad = 10; });
        letpass lp = A<letpass>(lb, c => { c.target = p.transform; c.max = 10; });
        A<Collider>(bl);
        A<onoffblade>(bl);
        A<Renderer>(st, r => r.enabled = false);
        A<AudioSource>(bt);
        ParticleSystem bp = A<ParticleSystem>(bt);
        A<beamtarget>(bt, c => { c.target = p.transform; c.parent = O("bpar").transform; c.limit1 = 10; c.limit2 = -10; c.speed = 5; c.stream = st; c.part = bp; });
        Host.Run(1.1f);
        Assert.Equal("Untagged", ob.tag);
        Assert.False(bl.collider.isTrigger);
        Assert.Equal("enemybot", rt.tag);
        Assert.True(rt.renderer.enabled && rt.audio.playing && st.renderer.enabled && bp.playing);
        Assert.Equal(-1, lb.transform.forward.z, 3);
        Assert.Equal(5, lp.dist);
        Assert.Equal(100, bt.transform.position.y);
        Assert.InRange(bt.transform.position.z, 1, 29);
        mpmaster.gamestart = true;
        Host.Run(1);
        Assert.Equal("kill", ob.tag);
        Assert.True(part.playing && bl.collider.isTrigger);
        p.transform.position = new Vector3(100, 0, 100);
        Host.Run(1);
        Assert.Equal("Untagged", rt.tag);
        Assert.Equal("Untagged", ob.tag);
        Assert.False(rt.renderer.enabled || rt.audio.playing || ob.renderer.enabled || st.renderer.enabled || bp.playing);
        e.transform.position = new Vector3(0, 0, 8);
        Host.Run(2);
        Assert.Equal("kill", ob.tag);
        Assert.True(ob.audio.playing);
    }

    static dynamic Door<T>() where T : Component, new()
    {
        GameObject g = O(typeof(T).Name), par = O("par");
        A<AudioSource>(g);
        A<Animation>(par);
        dynamic d = A<T>(g);
        d.p = A<ParticleSystem>(g);
        d.parent = par;
        return d;
    }

    [Fact]
    public void DoorsOpenForAMissileFor6sAndFirstdoorOnlyAfter13s()
    {
        doors d = Door<doors>();
        firstdoor f = Door<firstdoor>();
        tubedoors t = Door<tubedoors>();
        t.target = O("far", "Player", 500).transform;
        t.max = 50;
        Host.Frame();
        foreach (Component c in new Component[] { d, f, t }) Hit(c.gameObject, "missile");
        Assert.True(d.p.playing && t.p.playing && d.audio.playing);
        Assert.Empty(f.parent.animation.played);
        Host.Run(1.1f);
        Assert.False(d.p.playing || t.p.playing);
        Hit(d.gameObject, "missile");
        Host.Run(5);
        Assert.Equal(new[] { "doors1", "doors2" }, d.parent.animation.played);
        Assert.Equal(new[] { "doors1", "doors2" }, t.parent.animation.played);
        Host.Run(7);
        Assert.Equal(new[] { "doors2" }, f.parent.animation.played);
        Hit(f.gameObject, "missile");
        Assert.Equal("doors1", f.parent.animation.clip);
    }

    [Fact]
    public void TubedoorsAndPassdoorOpenWhileTheTargetIsNear()
    {
        GameObject target = O("t", "Player", 0, 0, 500), aa = O("aa");
        tubedoors t = Door<tubedoors>();
        t.target = target.transform;
        t.max = 50;
        A<AudioSource>(aa);
        A<Animation>(aa);
        passdoor pd = A<passdoor>(O("pd"), c => { c.target = target.transform; c.max = 50; c.aa = aa; c.maximum = 10; });
        Host.Run(1.1f);
        Assert.Empty(t.parent.animation.played);
        target.transform.position = Vector3.zero;
        Host.Run(1);
        Assert.Equal("doors1", t.parent.animation.clip);
        Assert.Equal(0, aa.animation["C4D Animation Take"].speed);
        Hit(t.gameObject, "missile");
        Assert.False(t.p.playing);
        Host.Run(2);
        Assert.Equal(10, pd.transform.localPosition.z, 3);
        Host.Run(6);
        Assert.Equal(0, pd.transform.localPosition.z, 3);
        Host.Run(4);
        Assert.Equal(1, aa.animation["C4D Animation Take"].speed);
        Assert.Equal("doors2", t.parent.animation.clip);
    }

    [Fact]
    public void MinesSpinAndReverseChaseThePlayerAndExpire()
    {
        GameObject rm = O("rm"), arm = Host.Create("arm", "Untagged", rm), sm = O("sm");
        rotomine r = A<rotomine>(rm, c => c.tt = 90);
        mineroto mr = A<mineroto>(arm, c => c.rotomain = r);
        O("pl", "Player", 100, 0, 0);
        A<Rigidbody>(sm, b => b.useGravity = false);
        A<slowmine>(sm);
        botmine bm = A<botmine>(O("bm"), c => c.once = true);
        Host.Run(1);
        Assert.Equal(91, rm.transform.localEulerAngles.z, 1);
        Assert.Equal(100, sm.rigidbody.velocity.x, 3);
        Hit(arm, "mine");
        Assert.Equal(-90, r.tt);
        Assert.False(mr.able);
        Host.Send(bm.gameObject, "mine");
        Host.Run(2.1f);
        Assert.True(mr.able);
        Assert.False(bm.once);
        Assert.Equal(262, rm.transform.localEulerAngles.z, 1);
        Host.Run(7);
        Assert.True(sm == null);
    }

    [Fact]
    public void ZonesActOnTheCraftPortalSlowAndScalebeam()
    {
        GameObject craft = O("craft", "SpaceCraft", 1, 2, 3), exit = O("exit", "Untagged", 100, 50, -20), portal = O("portal"), sb = O("sb"), pp = O("pp");
        A<Rigidbody>(craft);
        A<slowdown>(craft);
        Light lt = A<Light>(O("lt"));
        A<AudioSource>(portal);
        A<portalexit>(portal, c => { c.exit = exit.transform; c.plane = craft.transform; c.lt = lt; });
        A<scalebeam>(sb, c => c.p = pp.transform);
        Host.Frame();
        Host.Trigger(portal, "OnTriggerEnter", craft);
        Assert.Equal(exit.transform.position, craft.transform.position);
        Assert.True(lt.range == 2300 && portal.audio.playing);
        Host.Run(0.5f);
        Assert.Equal(230, lt.range);
        Hit(craft, "slow");
        Assert.Equal(1.2f, craft.rigidbody.mass);
        Hit(craft, "slow", "OnTriggerExit");
        Assert.Equal(1, craft.rigidbody.mass);
        Hit(sb, "world");
        Hit(sb, "world", "OnTriggerStay");
        Assert.Equal(0.6f, pp.transform.localScale.y, 3);
        Hit(sb, "world", "OnTriggerExit");
        Assert.Equal(1.6f, pp.transform.localScale.y, 3);
    }

    [Fact]
    public void ShipupdownKeepsTheShipBetweenFloorAndSky()
    {
        GameObject floor = O("floor", "floor"), ship = O("ship", "SpaceCraft", 0, 300, 0);
        floor.transform.localScale = new Vector3(1000, 1, 1000);
        A<Collider>(floor);
        Rigidbody rb = A<Rigidbody>(ship, r => r.useGravity = false);
        A<shipupdown>(ship);
        Host.Frame();
        Assert.Equal(250, ship.transform.position.y);
        Assert.True(rb.velocity.y < 0);
        Hit(ship, "mine", "OnTriggerStay");
        rb.velocity = Vector3.zero;
        Host.Frame();
        Assert.Equal(Vector3.zero, rb.velocity);
        ship.transform.position = new Vector3(0, 50, 0);
        Host.Frame();
        Assert.Equal(85, ship.transform.position.y);
        Assert.True(rb.velocity.y > 0);
    }

    [Fact]
    public void MissilesArmThenExplodeOnceOnWhatTheyStrike()
    {
        GameObject xplo = O("xplo"), m = O("m", "missile"), s = O("s", "missile");
        A<misexplo>(m, c => c.xplo = xplo);
        A<misexsnake>(s, c => c.xplo = xplo);
        Host.Frame();
        Hit(m, "world");
        Host.Run(0.3f);
        foreach (string tag in new[] { "Player", "waypoint", "missile" }) Hit(m, tag);
        Hit(s, "world");
        Assert.Equal(0, Count("xplo(Clone)"));
        Hit(m, "world");
        Hit(m, "world");
        Hit(s, "mine");
        Assert.Equal(2, Count("xplo(Clone)"));
        Host.Run(0.06f);
        Assert.True(m != null && s != null);
        Host.Frame();
        Assert.True(m == null && s == null);
    }

    [Fact]
    public void MissilesTakeTheirHeadingFlyAndGoAfter7s()
    {
        GameObject pl = O("pl", "Player"), fish = O("pf-fish sp"), cm = O("cm"), g = O("g"), am = O("am", "Untagged", 10, 0, 0), mx = O("mx");
        pl.transform.rotation = Quaternion.Euler(0, 90, 0);
        fish.transform.rotation = Quaternion.Euler(0, 45, 0);
        A<clustermainmissile>(cm, c => c.speed = 100);
        A<missilegrouproto>(g);
        A<arcticmissilesteer>(am, c => c.target = pl.transform);
        A<misexplo>(mx);
        Host.Run(1);
        Assert.Equal(45, g.transform.eulerAngles.y, 2);
        Assert.Equal(-1, am.transform.forward.x, 3);
        Assert.Equal(100, cm.transform.position.x, 3);
        Host.Run(5.96f);
        Assert.True(cm != null && mx != null);
        Host.Run(0.06f);
        Assert.True(cm == null && mx == null);
    }

    [Fact]
    public void MissileTrajectoryThrustsAndSendsAHitCraftToSpawnAndConstrainMotionCancelsVelocity()
    {
        GameObject craft = O("craft", "SpaceCraft", 50, 0, 0), spawn = O("Spawn", "Untagged", 0, 100, 0), mis = O("mis", "Missile"), cmo = O("cmo");
        A<Camera>(O("cam", "MainCamera"));
        Rigidbody rb = A<Rigidbody>(mis, r => r.useGravity = false);
        A<MissileTrajectory>(mis, c => c.explosion = O("boom"));
        A<Rigidbody>(cmo, r => { r.useGravity = false; r.velocity = new Vector3(1, 2, 3); });
        A<ConstrainMotion>(cmo, c => c.zMotion = false);
        Host.Frame();
        Assert.Equal(1.44f, rb.velocity.y, 3);
        Assert.Equal(14.4f, rb.velocity.z, 3);
        Assert.Equal(new Vector3(0, 0, 3), cmo.rigidbody.velocity);
        Host.Collide(mis, O("bot", "enemybot"));
        Assert.Equal(0, Count("boom(Clone)"));
        Host.Collide(mis, craft, new Vector3(50, 0, 0), new Vector3(-1, 0, 0));
        Assert.Equal(spawn.transform.position, craft.transform.position);
        Assert.Equal(2, Count("boom(Clone)"));
        Assert.Equal(new Vector3(45, 0, 0), GameObject.Find("boom(Clone)").transform.position);
        Host.Frame();
        Assert.True(mis == null);
    }
}
