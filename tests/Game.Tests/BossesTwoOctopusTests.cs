using System.Linq;
using UnityEngine;
using Xunit;

public class BossesTwoOctopusTests : BossesTwoScene
{
    GameObject boss, head;
    hitoct[] z;

    void Octopus(float gemlimit)
    {
        (boss, head) = (Go("octopus"), Go("head"));
        GameObject explo = Go("explo"), xplo = Go("xplo"), spot = Go("spot", boss);
        Host.Add<octhdfollow>(head, h => (h.target, h.headdie) = (spot.transform, Go("headdie").transform));
        z = Enumerable.Range(0, 3).Select(i => Host.Add<hitoct>(Go<Halo>("z", boss), h =>
        {
            Host.Add<Renderer>(h.gameObject).enabled = false;
            h.hitlimit = 3; h.bosshitlimit = 2; h.gemlimit = gemlimit; h.other = g; h.hud = hud; h.message = msg; h.parenty = boss; h.explo = explo;
            h.xplo = xplo; h.part = Host.Add<ParticleSystem>(h.gameObject); h.glo = Host.Add<ParticleSystem>(Go("glo")); Host.Add<Collider>(h.gameObject);
        })).ToArray();
        Run();
    }

    [Fact]
    public void OctopusDiesOnceWhenTwoZonesAreSpentAndTheLevelEnds()
    {
        Octopus(0);
        spmaster.level = 14;
        boss.transform.position = new Vector3(0, 5, 40);
        Hit(z[0]);
        Run();
        Assert.Equal((true, 0.33f, new Vector3(0, 5, 40)), (z[0].glo.playing, Hud(), head.transform.position));
        Run(1.1f);
        Hit(z[0], 1, "OnTriggerStay");
        Hit(z[0], 1, "OnTriggerExit");
        Run(0.6f);
        Assert.True(z[0].GetComponent<Halo>().enabled && !z[0].collider.enabled && z[0].renderer.enabled && Hud() == 0.66f && spmaster.bosshits == 1);
        Run(0.5f);
        Assert.False(z[0].glo.playing);
        Hit(z[1], 3);
        Hit(z[2], 3);
        Run(0.1f);
        Assert.Equal((1, 1, 3, true, 1), (spmaster.bosskills, spmaster.enemykill, spmaster.bosshits, boss == null, Clones("explo")));
        Assert.Equal((-800f, new Vector3(0, 5, 40)), (head.transform.position.y, Clone("headdie").position));
        Run(6.1f);
        Assert.Equal((1, "krakendefeated"), (Clones("headdie"), Host.levelsLoaded.Single()));
    }

    [Fact]
    public void WithoutTheGemsTheOctopusShowsTheMessage()
    {
        Octopus(1);
        Hit(z[0], 3);
        Hit(z[1], 3);
        Run(4);
        Assert.Equal(("message2", 1, false), (msg.animation.clip, spmaster.bosskills, fade.animation.playing));
    }

    [Fact]
    public void OctopusAttacksOrThrowsItsShipsEvery15Seconds()
    {
        Host.Seed(24);
        GameObject root = Go("root"), octo = Go<AudioSource>("octo", root), arm = Go("arm", octo), hurl = Go<AudioSource>("throw"), p = Go("p");
        Host.Add<Animation>(octo);
        Host.Add<Animation>(hurl);
        p.transform.position = new Vector3(0, 0, 500);
        towards[] ships = Enumerable.Range(0, 2).Select(i => Host.Add<towards>(Go<Rigidbody>("ship"), t => t.target = p.transform)).ToArray();
        foreach (towards s in ships) s.rigidbody.isKinematic = !(s.rigidbody.useGravity = false);
        Transform[] zones = Enumerable.Range(0, 5).Select(i => Go("zone").transform).ToArray();
        zones[3].position = new Vector3(300, 0, 0);
        var om = Host.Add<octmaster>(octo, o =>
        {
            o.anims = Enumerable.Range(0, 6).Select(i => "oc" + i).ToArray(); o.bosstarget = Go<Renderer>("mark"); o.bosstarget2 = Go<Renderer>("mark2"); o.octhrow = hurl;
            o.shipa = ships[0].gameObject; o.shipb = ships[1].gameObject; o.target = p.transform; o.thetarget = Go("aim").transform; o.arm = arm.transform; o.parent = root.transform; o.throwzone = zones;
        });
        Run();
        Assert.Equal(("oc2", 0.2f, 1), (octo.animation.clip, octo.animation["oc2"].speed, octo.audio.plays));
        Run(15);
        Assert.Equal((zones[3].position, true, 1f, arm.transform, ships[0].transform), (root.transform.position, hurl.animation.playing, hurl.audio.volume, ships[0].transform.parent, ships[1].transform.parent));
        Assert.True(Vector3.Dot(root.transform.forward, (p.transform.position - root.transform.position).normalized) > 0.99f);
        Run(4.6f);
        foreach (towards s in ships) Assert.True(s.transform.parent == null && s.aim && Vector3.Dot(s.rigidbody.velocity.normalized, root.transform.forward) > 0.9f);
        Run(9.5f);
        Assert.True(!om.isthrow && ships[0].rigidbody.isKinematic && ships[1].rigidbody.isKinematic);
        Run(1);
        Assert.Equal(("oc5", 1), (octo.animation.clip, octo.audio.plays));
        spmaster.bosskills = 1;
        Run(15);
        Assert.True(octo == null);
    }

    [Fact]
    public void OctopusShootsFourMissilesAVolleyWhileThePlayerStays()
    {
        GameObject gun = Go("gun");
        Host.Add<octshoot>(gun, o => { o.octmissile = Go("om"); o.miss1 = o.miss2 = o.miss3 = o.miss4 = gun.transform; });
        Run();
        Hit(gun.transform, 1, "OnTriggerStay", "enemy");
        for (int f = 0; f < 680; f++)
        {
            if (f == 220) Assert.Equal(4, Clones("om"));
            if (f == 250) gun.transform.position = new Vector3(0, -60, 0);
            Hit(gun.transform, 1, "OnTriggerStay", "Player");
            Run();
        }
        Assert.Equal(8, Clones("om"));
    }

    [Fact]
    public void ShipsRideTheArmAndSplashAfterASecondThenEveryTwo()
    {
        GameObject arm = Go("arm"), floor = Go("floor", null, "floor"), ships = Go("ships"), a = Go("a", ships);
        arm.transform.position = new Vector3(5, 5, 5);
        Host.Add<pirateship>(ships).arm = arm.transform;
        Host.Add<piratesplradial>(a).splashradial = Go("spl");
        Host.Add<octthrowsplradial>(arm, s => (s.splashradial, s.source) = (Go("spl"), Go("src").transform));
        Run();
        Assert.Equal((arm.transform, arm.transform.position), (ships.transform.parent, ships.transform.position));
        foreach (float wait in new[] { 1.1f, 0.6f, 0.6f, 2, 0.6f })
        {
            Host.Trigger(a, "OnTriggerEnter", floor);
            Host.Trigger(arm, "OnTriggerExit", floor);
            Run(wait);
        }
        Assert.Equal((4, Vector3.zero), (Clones("spl"), Host.objects.First(o => o.name == "spl(Clone)").transform.position));
    }
}
