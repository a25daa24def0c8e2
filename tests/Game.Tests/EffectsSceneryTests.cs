/*
 * Scene tests for scenery and display behaviours. Each test builds objects through With, advances
 * simulated time with Host.Frame or Host.Run, and checks clip speeds, transforms, label text, HTTP
 * traffic, trigger results and audio play counts. Static fields on spmaster are set before objects
 * are created or read after triggers, so those tests share state through the class rather than
 * through the objects.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsSceneryTests : SceneTest
{

    /// <summary>
    /// Adds Animation, AudioSource and GUIText before T, so those components exist when set fills
    /// in T's fields. set defaults to null, which the RingRotate and tornadoroto calls rely on.
    /// </summary>
    static GameObject With<T>(Action<T> set = null) where T : MonoBehaviour, new()
    {
        GameObject g = Host.Create("g");
        Host.Add<Animation>(g);
        Host.Add<AudioSource>(g);
        Host.Add<GUIText>(g);
        Host.Add(g, set);
        return g;
    }

    static string Text(GameObject g) { return g.GetComponent<GUIText>().text; }

    [Fact]
    public void ClipsRunAtTheirSetSpeeds()
    {
        // Each configured speed appears in the expected array below in the same order, e.g. speedy
        // 2 on clip fly. searock1 and b52pathspeed are read under the fixed clip names searock1
        // and path1 to path3.
        Animation a = With<animationspeed>(c => { c.animationname = "fly"; c.speedy = 2; }).animation,
            d = With<doorspeed>(c => { c.animationname = "open"; c.speedy = 1; c.inter = 1; c.incr = 1.5f; }).animation,
            r = With<searock1>(c => c.speedy1 = 3).animation,
            t = With<timeanim>(c => { c.anim = "t"; c.speedy = 0.5f; }).animation,
            p = With<tubeplanespeeddelay>(c => { c.animationname = "tube"; c.speedy = 4; c.delay = 1; }).animation,
            b = With<b52pathspeed>(c => { c.speedy1 = 1.1f; c.speedy2 = 1.2f; c.speedy3 = 1.3f; }).animation,
            s = With<swingrate>(c => c.other = Host.Create("o").transform).animation;
        // With delay 1, the tube clip is expected to be idle after the first frame and playing one
        // second later.
        p.clip = "tube";
        s.transform.position = new Vector3(0, 500, 0);
        Host.Frame();
        Assert.Equal(new[] { 2, 1, 3, 0.5f, 4, 1.1f, 1.2f, 1.3f },
            new[] { a["fly"], d["open"], r["searock1"], t["t"], p["tube"], b["path1"], b["path2"], b["path3"] }.Select(x => x.speed));
        Assert.False(p.playing);
        Host.Run(1);
        Assert.True(p.IsPlaying("tube"));
        Assert.Equal(1.5f, s["C4D Animation Take"].speed, 3);
        // The door values match multiplying by incr once per second: 1 × 1.5 = 1.5 after one
        // second, and 1.5 × 1.5 = 2.25 after two.
        Assert.Equal(1.5f, d["open"].speed);
        Host.Run(1);
        Assert.Equal(2.25f, d["open"].speed);
    }

    [Fact]
    public void RingsAndTornadoSpin()
    {
        GameObject ring = With<RingRotate>(), tor = With<tornadoroto>();
        Host.Run(1);
        // One second of running is expected to leave the ring at 5 degrees about z and the tornado
        // at 160 about y.
        Assert.Equal(5, ring.transform.eulerAngles.z, 2);
        Assert.Equal(160, tor.transform.eulerAngles.y, 2);
    }

    [Fact]
    public void StartingPathPlaysTheClipOfItsRoll()
    {
        // Twelve objects give the random rolls room to land in all three bands, which the Distinct
        // check below needs. Each object has its own root, whose Animation records the clips
        // played.
        startingpath[] s = Enumerable.Range(0, 12).Select(i => With<startingpath>(c => { c.paths = new[] { "a", "b", "c" }; c.root = With<MonoBehaviour>(); })
            .GetComponent<startingpath>()).ToArray();
        Host.Frame();
        foreach (startingpath p in s)
            Assert.Equal(new[] { p.paths[p.randy < 33 ? 0 : p.randy > 66 ? 1 : 2] }, p.root.animation.played);
        Assert.Equal(3, s.Select(p => p.root.animation.clip).Distinct().Count());
    }

    [Fact]
    public void StartPosesAreSetOnWaking()
    {
        // Created before the frame, so a b52-tagged object exists when the start behaviours wake.
        Host.Create("b52", "b52");
        GameObject pos = With<startposition>(c => c.pos = new Vector3(1, 2, 3)), roto = With<startroto>(), robo = With<robodeathstart>(),
            dragon = With<dragondieposy>(), ang = With<startangle>(c => c.theangle = new Vector3(0, 30, 0));
        // These starting poses feed the expected results: dragon y 5 becomes 105, and yaw 10 plus
        // theangle's 30 becomes 40.
        dragon.transform.position = new Vector3(0, 5, 0);
        ang.transform.eulerAngles = new Vector3(0, 10, 0);
        Host.Frame();
        // Unity's Vector3.ToString rounds to one decimal, so these string compares tolerate small
        // float error.
        Assert.Equal("(1.0, 2.0, 3.0)", pos.transform.position.ToString());
        Assert.True(Quaternion.Euler(180, 0, 0) == roto.transform.rotation);
        Assert.Equal("(-69.7, -163.5, -65.4)", robo.transform.position.ToString());
        Assert.Equal(105, dragon.transform.position.y);
        Assert.Equal(40, ang.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void LabelsShowFrameRateTestValueAndReachability()
    {
        spmaster.testcirc = "circ 3";
        GameObject fps = With<showfps>(), vars = With<showvariables>();
        version v = With<version>().GetComponent<version>();
        Host.Run(0.04f);
        Assert.Equal("50.0", Text(fps));
        Assert.Equal("circ 3", Text(vars));
        Assert.Equal(Application.internetReachability.ToString(), v.web);
    }

    [Fact]
    public void WebTextShownAndFormPosted()
    {
        // The server answers v8 and records each request as its request line plus any body, which
        // the Contains checks match exactly.
        using (HttpServer s = new HttpServer("v8"))
        {
            GameObject w = With<wwwversion>();
            With<uploadvar>();
            Host.Run(0.04f);
            Assert.Equal("v8", Text(w));
            Assert.Contains("GET http://www.gamesite.example/sometext.txt HTTP/1.1\n", s.requests);
            Assert.Contains("POST http://www.gamesite.example/script.php HTTP/1.1\nvar1=value1&var2=value2", s.requests);
            Assert.DoesNotContain(Host.log, l => l.StartsWith("WWW Error"));
        }
    }

    [Fact]
    public void WithNoServerTheTextIsEmptyAndTheErrorPrinted()
    {
        using (HttpServer.None())
        {
            GameObject w = With<wwwversion>();
            With<uploadvar>();
            Host.Run(0.04f);
            Assert.Equal("", Text(w));
            Assert.Contains(Host.log, l => l.StartsWith("WWW Error: "));
        }
    }

    [Fact]
    public void ZoneFollowsThePlayer()
    {
        GameObject z1 = With<zone>(c => c.zoneNumber = 1), z2 = With<zone>(c => c.zoneNumber = 2), player = Host.Create("p", "Player");
        Host.Frame();
        // An enemy-tagged object entering is expected to leave spmaster.zone at 0, while the
        // Player-tagged one then moves it.
        Host.Trigger(z2, "OnTriggerEnter", Host.Create("e", "enemy"));
        Assert.Equal(0, spmaster.zone);
        Host.Trigger(z2, "OnTriggerEnter", player);
        Assert.Equal(2, spmaster.zone);
        // OnTriggerStay also updates the zone, switching it from 2 to 1.
        Host.Trigger(z1, "OnTriggerStay", player);
        Assert.Equal(1, spmaster.zone);
    }

    [Fact]
    public void StompSoundsOncePerLanding()
    {
        GameObject foot = With<stomp>(), floor = Host.Create("f", "floor");
        Host.Frame();
        // The first landing after the frame plays nothing. A play needs an exit followed by an
        // enter, and a repeated enter without an exit adds no play.
        Host.Trigger(foot, "OnTriggerEnter", floor);
        Assert.Equal(0, foot.audio.plays);
        Host.Trigger(foot, "OnTriggerExit", floor);
        Host.Trigger(foot, "OnTriggerEnter", floor);
        Host.Trigger(foot, "OnTriggerEnter", floor);
        Assert.Equal(1, foot.audio.plays);
    }
}
