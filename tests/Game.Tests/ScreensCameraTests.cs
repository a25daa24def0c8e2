/*
 * Drives the camera and screen-placement scripts through the Host test double and checks where
 * objects end up after a number of frames or seconds of simulated time. Each test builds its
 * objects, attaches the script under test, lets the Host run, and compares positions, tags or
 * flags on mpmaster and spmaster. The static flags set here do not carry into other tests, because
 * SceneTest restores every static field before each test.
 */
using UnityEngine;
using Xunit;

public class ScreensCameraTests : SceneTest
{
    /// <summary>
    /// Compares vectors to within 0.01 units, since the scripts under test ease toward their
    /// targets and only come close to them.
    /// </summary>
    static void Near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 0.01f, want + " vs " + got);

    static GameObject At(string name, Vector3 p, string tag = "Untagged")
    {
        GameObject g = Host.Create(name, tag);
        g.transform.position = p;
        return g;
    }

    [Fact]
    public void SmoothFollowChasesTheCraftAndTheTvMissileBetweenCalls()
    {
        At("craft", Vector3.zero, "SpaceCraft");
        GameObject cam = Host.Create("cam");
        Host.Add<SmoothFollow>(cam);
        Host.Run(5);
        // After 5 seconds the camera settles at 5 up and 10 back from a craft at the origin.
        Near(new Vector3(0, 5, -10), cam.transform.position);

        GameObject tv = At("tv", new Vector3(100, 0, 0), "tvmissile");
        Host.Send(cam, "followtvmissile");
        Host.Run(0.3f);
        Assert.True(mpmaster.tvmissilelaunched);
        // Following the missile also raises mpmaster.tvmissilelaunched, and within 0.3 seconds the
        // camera reaches the missile's x of 100.
        Assert.Equal(100, cam.transform.position.x, 2);

        Object.Destroy(tv);
        GameObject tv2 = At("tv2", new Vector3(-50, 0, 0), "tvmissile");
        Host.Run(0.04f);
        // A second missile appears after the first is destroyed, and the camera reaches it within
        // 0.04 seconds, so the target is found again by its tag.
        Assert.Equal(-50, cam.transform.position.x, 2);

        Object.Destroy(tv2);
        Host.Send(cam, "followtvmissile");
        Host.Run(1);
        // With no missile left, a second followtvmissile lets the camera drift back to the craft
        // at x 0.
        Assert.Equal(0, cam.transform.position.x, 2);

        mpmaster.putvmissile = true;
        Host.Send(cam, "notvmissile");
        Host.Frame();
        // notvmissile must clear both flags, including putvmissile, which was set just above.
        Assert.False(mpmaster.putvmissile || mpmaster.tvmissilelaunched);
        Assert.Equal(0, cam.transform.position.x, 2);
    }

    [Fact]
    public void FollowKeepsTheRigOnThePlaneThenShutsItDownOnce()
    {
        GameObject plane = At("plane", new Vector3(1, 2, 3), "SpaceCraft");
        GameObject rig = Host.Create("rig", "Player", plane), body = Host.Create("body", "Untagged", rig);
        GameObject s1 = Host.Create("s1"), s2 = Host.Create("s2");
        Host.Add<Renderer>(body);
        Host.Add<follow>(rig, f => { f.target = plane.transform; f.planerendy = body; f.smoke1 = s1; f.smoke2 = s2; });
        Host.Frame();
        // The rig starts as a child of the plane and must be detached in its first frame.
        Assert.Null(rig.transform.parent);
        plane.transform.position = new Vector3(4, 5, 6);
        Host.Frame();
        Near(new Vector3(4, 5, 6), rig.transform.position);

        Object.Destroy(plane);
        Host.Run(0.04f);
        Assert.False(body.renderer.enabled);
        Assert.Equal("Untagged", rig.tag);
        // Within 0.04 seconds of the plane going away, follow hides the body, untags the rig and
        // destroys both smoke objects.
        Assert.True(s1 == null && s2 == null);
        rig.tag = "Player";
        Host.Frame();
        // Restoring the tag afterwards must stick, which shows the shutdown runs only once.
        Assert.Equal("Player", rig.tag);
    }

    [Fact]
    public void OclookTurnsTowardItsEasedTargetAndSlowsOnceThePlaneIsDestroyed()
    {
        GameObject look = Host.Create("look"), goal = At("goal", new Vector3(10, 3, 0)), eased = At("eased", new Vector3(0, 0, 10));
        oclook o = Host.Add<oclook>(look, c => { c.target = goal.transform; c.thetarget = eased.transform; c.speed = 2; c.rotSpeed = 1; });
        Host.Frame();
        // The eased point moves 0.4 toward the goal on x and z, while y stays 0 even though the
        // goal sits at y 3.
        Near(new Vector3(0.4f, 0, 9.6f), eased.transform.position);
        Near(eased.transform.position.normalized, look.transform.forward);

        spmaster.planeisdestroyed = true;
        Host.Frame();
        // Once the plane is destroyed, oclook drops rotSpeed from 1 to 0.01.
        Assert.Equal(0.01f, o.rotSpeed);
    }

    [Fact]
    public void HudPlacersUseScreenFractionsInFrontOfTheMainCameraAndAWideScreen()
    {
        Vector3 p = new Vector3(1, 2, 3);
        GameObject cam = Host.Create("cam", "MainCamera"), once = Host.Create("once"), each = Host.Create("each"), l = At("l", p), r = At("r", p);
        Host.Add<Camera>(cam);
        Host.Add<poscamedge>(once, c => { c.xx = 0.5f; c.yy = 0.5f; });
        Host.Add<poscamedge2>(each, c => { c.xx = 1; c.yy = 0.5f; c.zz = 4; });
        Host.Add<posxadjust>(l);
        Host.Add<posxadjust2>(r);
        // 1136 by 640 is a wide screen; the 1024 by 768 case below is the narrower one.
        Host.SetScreen(1136, 640);
        Host.Frame();
        cam.transform.position = new Vector3(0, 10, 0);
        Host.Frame();
        // poscamedge uses the camera position from its first frame only, so it stays at z 8 after
        // the camera rises to y 10.
        Near(new Vector3(0, 0, 8), once.transform.position);
        // poscamedge2 places its object again each frame, so it follows the camera to y 10.
        Near(new Vector3(4.1f, 10, 4), each.transform.position);
        Near(new Vector3(-7.03f, 2, 3), l.transform.position);
        Near(new Vector3(7.03f, 2, 3), r.transform.position);

        Host.SetScreen(1024, 768);
        Host.Add<posxadjust>(l = At("o", p));
        Host.Frame();
        // On the 1024 by 768 screen, posxadjust leaves the object where it was placed.
        Near(p, l.transform.position);
    }

    [Fact]
    public void FollowersTrackTheirTargets()
    {
        GameObject t = Host.Create("t");
        GameObject[] f = new GameObject[5];
        for (int i = 0; i < 5; i++) f[i] = At("f" + i, new Vector3(5, 5, 5));
        Host.Add<jlerp>(f[0], c => c.go = t.transform);
        Host.Add<jroto>(f[1], c => c.go = t.transform);
        Host.Add<ocfollowobject>(f[2], c => c.target = t.transform);
        Host.Add<followobjec2t>(f[3], c => c.target = t.transform);
        Host.Add<followobject>(f[4], c => c.target = t.transform);
        t.transform.position = new Vector3(1, 2, 3);
        Host.Run(1.1f);
        for (int i = 0; i < 4; i++) Near(new Vector3(1, 2, 3), f[i].transform.position);
        // followobject keeps its own height of 5 and matches the target on x and z only.
        Near(new Vector3(1, 5, 3), f[4].transform.position);
    }

    [Fact]
    public void CamchangeBroadcastsCloseThatNothingReceives()
    {
        GameObject cam = Host.Create("cam"), gate = Host.Create("gate");
        Host.Create("child", "Untagged", cam);
        Host.Add<camchange>(gate, c => c.cam = cam);
        Host.Frame();
        Host.Trigger(gate, "OnTriggerEnter", Host.Create("p", "Player"));
        // A Player entering the gate does nothing, so nothing is logged.
        Assert.Empty(Host.log);
        Host.Trigger(gate, "OnTriggerEnter", Host.Create("c", "SpaceCraft"));
        // The SpaceCraft trigger broadcasts close to the camera and its child, and neither has a
        // receiver; the message does not start with Exception, so the check in SceneTest.Dispose
        // still passes.
        Assert.Equal(new[] { "BroadcastMessage close has no receiver!" }, Host.log);
    }
}
