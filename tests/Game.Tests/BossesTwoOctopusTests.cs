using System.Linq;
using UnityEngine;
using Xunit;

public class BossesTwoOctopusTests : BossesTwoScene
{
    GameObject boss, head, hud, msg;
    hitoct[] zones;
    gems g;

    void Octopus(int n, int bosshitlimit)
    {
        g = Gems();
        boss = Go("octopus");
        hud = Go<Renderer>("hud");
        msg = Go<Animation>("msg");
        GameObject explo = Go("explo"), xplo = Go("xplo"), spot = Go("spot", boss);
        head = Go("head");
        Host.Add<octhdfollow>(head, h => { h.target = spot.transform; h.headdie = Go("headdie").transform; });
        zones = Enumerable.Range(0, n).Select(i =>
        {
            GameObject z = Go<Renderer>("zone" + i, boss), glo = Go<ParticleSystem>("glo", z);
            z.renderer.enabled = false;
            Host.Add<Collider>(z);
            Host.Add<Halo>(z);
            return Host.Add<hitoct>(z, h =>
            {
                h.hitlimit = 3; h.bosshitlimit = bosshitlimit; h.gemlimit = 3; h.other = g; h.hud = hud; h.message = msg;
                h.parenty = boss; h.explo = explo; h.xplo = xplo; h.part = Host.Add<ParticleSystem>(z); h.glo = glo.GetComponent<ParticleSystem>();
            });
        }).ToArray();
        Host.Frame();
    }

    [Fact]
    public void OctopusDiesWhenItsZonesAreSpentAndTheLevelEnds()
    {
        Octopus(2, 2);
        spmaster.gemcount = 3;
        spmaster.level = 14;
        boss.transform.position = new Vector3(0, 5, 40);
        Host.Frame();
        Assert.Equal(new Vector3(0, 5, 40), head.transform.position);
        Hit(zones[0]);
        Hit(zones[0], "OnTriggerStay");
        Hit(zones[0], "OnTriggerExit");
        Host.Run(0.6f);
        Assert.True(zones[0].GetComponent<Halo>().enabled && !zones[0].collider.enabled && zones[0].renderer.enabled);
        Assert.Equal((1, 0), (spmaster.bosshits, spmaster.bosskills));
        for (int i = 0; i < 3; i++) Hit(zones[1], "OnTriggerStay");
        Host.Run(0.1f);
        Assert.Equal((1, 1, true), (spmaster.bosskills, spmaster.enemykill, spmaster.isbossdieing));
        Assert.True(boss == null);
        Assert.Equal((1, -800f), (Clones("explo"), head.transform.position.y));
        Assert.Equal(new Vector3(0, 5, 40), Clone("headdie").transform.position);
        Host.Run(6.1f);
        Assert.Equal(new[] { "krakendefeated" }, Host.levelsLoaded);
        Assert.Equal(1, Clones("headdie"));
    }

    [Fact]
    public void ZonesGlowOnEachHitAndTheBossDiesOnceWithoutGems()
    {
        Octopus(3, 2);
        Hit(zones[0]);
        Host.Frame();
        Assert.True(zones[0].glo.playing);
        Assert.Equal(0.33f, Hud(hud));
        Host.Run(1.1f);
        Assert.False(zones[0].glo.playing);
        Hit(zones[0]);
        Hit(zones[0]);
        Host.Run(0.1f);
        Assert.Equal((0.66f, 1, 0), (Hud(hud), spmaster.bosshits, spmaster.bosskills));
        foreach (hitoct z in zones.Skip(1)) for (int i = 0; i < 3; i++) Hit(z);
        Host.Run(6.1f);
        Assert.Equal((3, 1), (spmaster.bosshits, spmaster.bosskills));
        Assert.Contains("message2", msg.animation.played);
        Assert.False(g.fade.animation.playing);
        Assert.Empty(Host.levelsLoaded);
    }

    [Fact]
    public void OctopusAttacksOrThrowsItsShipsEvery15Seconds()
    {
        Host.Seed(24);
        GameObject root = Go("octoroot"), octo = Go<Animation>("octo", root), arm = Go("arm", octo), hurl = Go<Animation>("octhrow");
        GameObject player = Go("player"), mark = Go<Renderer>("mark"), mark2 = Go<Renderer>("mark2");
        Host.Add<AudioSource>(octo);
        Host.Add<AudioSource>(hurl);
        mark.renderer.material.color = new Color(1, 1, 1, 0);
        player.transform.position = new Vector3(0, 0, 500);
        arm.transform.localPosition = new Vector3(0, 10, 5);
        GameObject Ship(string n)
        {
            GameObject s = Go<Rigidbody>(n);
            s.rigidbody.isKinematic = true;
            s.rigidbody.useGravity = false;
            Host.Add<towards>(s, t => t.target = player.transform);
            return s;
        }
        GameObject a = Ship("shipa"), b = Ship("shipb");
        Transform[] zones = Enumerable.Range(0, 5).Select(i => { var z = Go("zone"); z.transform.position = new Vector3(i * 100, 0, 0); return z.transform; }).ToArray();
        var om = Host.Add<octmaster>(octo, o =>
        {
            o.anims = Enumerable.Range(0, 6).Select(i => "oc" + i).ToArray(); o.bosstarget = mark; o.bosstarget2 = mark2; o.octhrow = hurl;
            o.shipa = a; o.shipb = b; o.target = player.transform; o.thetarget = Go("aim").transform; o.arm = arm.transform; o.parent = root.transform; o.throwzone = zones;
        });
        Host.Frame();
        Assert.Equal(("oc2", 0.2f, 1), (octo.animation.clip, octo.animation["oc2"].speed, octo.audio.plays));
        Assert.Equal(arm.transform, a.transform.parent);
        Host.Run(2);
        Assert.InRange(mark.renderer.material.color.a, 0.45f, 0.5f);
        Host.Run(4);
        Assert.InRange(mark.renderer.material.color.a, 0, 0.02f);
        Host.Run(9);
        Assert.Equal(zones[3].position, root.transform.position);
        Assert.True(Vector3.Dot(root.transform.forward, (player.transform.position - zones[3].position).normalized) > 0.99f);
        Assert.Equal((arm.transform, a.transform, true, 1f), (a.transform.parent, b.transform.parent, hurl.animation.playing, hurl.audio.volume));
        Host.Run(4.1f);
        Assert.True(a.transform.parent == null && b.transform.parent == null && hurl.audio.volume == 0);
        Vector3 v = a.rigidbody.velocity;
        Assert.True(Vector3.Dot(v.normalized, root.transform.forward) > 0.9f && v.magnitude > 300);
        Host.Run(1);
        Assert.True(a.GetComponent<towards>().aim && b.GetComponent<towards>().aim);
        Assert.True(a.rigidbody.velocity.x < v.x - 100);
        Host.Run(10);
        Assert.True(!om.isthrow && a.rigidbody.isKinematic && b.rigidbody.isKinematic);
        Host.Run(1);
        Assert.Equal(("oc5", 1), (octo.animation.clip, octo.audio.plays));
        spmaster.bosskills = 1;
        Host.Run(15);
        Assert.True(octo == null);
    }

    [Fact]
    public void OctopusShootsFourMissilesAVolleyWhileThePlayerStays()
    {
        GameObject gun = Go("gun"), player = Go("p", null, "Player");
        Host.Add<octshoot>(gun, o => { o.octmissile = Go("octmissile"); o.miss1 = o.miss2 = o.miss3 = o.miss4 = gun.transform; });
        void Stay(float sec) { for (int f = 0; f < sec * 50; f++) { Host.Trigger(gun, "OnTriggerStay", player); Host.Frame(); } }
        Host.Frame();
        Hit(gun.transform, "OnTriggerStay", "enemy");
        Stay(4.4f);
        Assert.Equal(4, Clones("octmissile"));
        Stay(0.2f);
        Assert.Equal(5, Clones("octmissile"));
        gun.transform.position = new Vector3(0, -60, 0);
        Stay(9);
        Assert.Equal(8, Clones("octmissile"));
    }

    [Fact]
    public void ShipsRideTheArmAndSplashAfterASecondThenEveryTwo()
    {
        GameObject arm = Go("arm"), spl = Go("spl"), src = Go("src"), floor = Go("floor", null, "floor"), ships = Go("ships");
        GameObject a = Go("a", ships), b = Go("b", ships);
        arm.transform.position = new Vector3(5, 5, 5);
        src.transform.position = new Vector3(1, 2, 3);
        Host.Add<pirateship>(ships, p => { p.arm = arm.transform; p.shipa = a; p.shipb = b; });
        Host.Add<piratesplradial>(a, p => p.splashradial = spl);
        Host.Add<octthrowsplradial>(arm, p => { p.splashradial = spl; p.source = src.transform; });
        Host.Frame();
        Assert.Equal((arm.transform, arm.transform.position), (ships.transform.parent, ships.transform.position));
        void Floor() { Host.Trigger(a, "OnTriggerEnter", floor); Host.Trigger(arm, "OnTriggerExit", floor); }
        Floor();
        Host.Run(1.1f);
        Assert.Equal(0, Clones("spl"));
        Floor();
        Assert.Equal(src.transform.position, Clone("spl").transform.position);
        Host.Run(0.6f);
        Floor();
        Host.Run(0.6f);
        Assert.Equal(2, Clones("spl"));
        Host.Run(2);
        Floor();
        Host.Run(0.6f);
        Assert.Equal(4, Clones("spl"));
        ships.transform.parent = null;
        b.transform.localPosition = new Vector3(9, 9, 9);
        Host.Send(ships, "reset");
        Assert.Equal((arm.transform, new Vector3(1.13f, 0, 0)), (ships.transform.parent, b.transform.localPosition));
    }
}
