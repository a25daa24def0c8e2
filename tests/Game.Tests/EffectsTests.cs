/*
 * Scene tests for effect behaviours: scrolling textures, sprite explosions, particle bursts,
 * splashes and helicopter smoke. Go builds an object with Renderer, AudioSource and Animation,
 * With adds the behaviour under test to it, and Off checks a stored texture offset. Tests then
 * drive time, messages and triggers through Host and assert on offsets, play state, alpha and
 * destruction.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : SceneTest
{

    static GameObject Go(string tag = "Untagged")
    {
        GameObject g = Host.Create("g", tag);
        Host.Add<Renderer>(g);
        Host.Add<AudioSource>(g);
        Host.Add<Animation>(g);
        return g;
    }

    static GameObject With<T>(Action<T> set = null) where T : MonoBehaviour, new()
    {
        GameObject g = Go();
        Host.Add(g, set);
        return g;
    }

    /// <summary>
    /// The material keeps one offset per texture property name, so _MainTex and _BumpMap are
    /// checked separately, each to four decimals.
    /// </summary>
    static void Off(GameObject g, float x, float y, string key = "_MainTex")
    {
        Vector2 v = g.renderer.material.offsets[key];
        Assert.Equal(x, v.x, 4);
        Assert.Equal(y, v.y, 4);
    }

    static ParticleSystem Part() { return Host.Add<ParticleSystem>(Host.Create("p")); }

    [Fact]
    public void TexturesScrollOnTheirTimers()
    {
        GameObject arc = With<arctex>(), o2 = With<offset2text>(), s = With<scrolltexture>(), s1 = With<scrolltexture01>(),
            s2 = With<scrolltexture02>(), spl = With<sploffset>(), tor = With<tornadotex>(), prop = With<propoffset>();
        // Yaw 40 going in is expected back at 0 after the 0.3 seconds run below.
        tor.transform.eulerAngles = new Vector3(0, 40, 0);
        // Time advances in two spans, 0.2 then 0.1 seconds, both with 0.05 as the second argument.
        // propoffset reads 0.5 after the first span and 0 after the second.
        Host.Run(0.2f, 0.05f);
        Off(prop, 0.5f, 0);
        Host.Run(0.1f, 0.05f);
        Off(prop, 0, 0);
        // Where an effect scrolls both maps, the main texture moves on y and the bump map on x.
        Off(arc, 0, -0.5f); Off(arc, 0.5f, 0, "_BumpMap");
        Off(o2, 0, -0.0015f); Off(o2, 0.005f, 0, "_BumpMap");
        Off(s, 0, -0.125f); Off(s, 0.125f, 0, "_BumpMap");
        Off(s1, -0.125f, 0);
        Off(s2, 0, 0.125f);
        Off(spl, 0, -0.75f);
        Off(tor, 0.875f, 0);
        Assert.Equal(0.4f, tor.animation["tornado"].speed);
        Assert.Equal(0, tor.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void ExplosionStepsItsSpriteFacingTheCameraThenGoes()
    {
        // The camera sits on the negative z side of the explosion, so facing it means a forward.z
        // of -1.
        Host.Create("cam", "MainCamera").transform.position = new Vector3(0, 0, -10);
        GameObject te = Go(), x = With<textureexplo>(c => c.te = te);
        Host.Frame();
        Assert.False(te.renderer.enabled);
        // The pitch is expected to be randomised within 0.6 to 1.2 and moved off its default of 1.
        Assert.InRange(x.audio.pitch, 0.6f, 1.2f);
        Assert.NotEqual(1, x.audio.pitch);
        Host.Send(x, "goexplo");
        Host.Run(0.3f);
        Assert.True(te.renderer.enabled);
        Assert.Equal(1, x.audio.plays);
        Assert.InRange(te.renderer.material.mainTextureOffset.y, -0.083f, 0.001f);
        Assert.Equal(-1, x.transform.forward.z, 3);
        Host.Run(2);
        // Unity's overloaded equality reports a destroyed object as null, which is how these tests
        // check removal.
        Assert.True(x == null);
    }

    [Fact]
    public void CyclopsExplosionBurstsSpawnsAndStops()
    {
        ParticleSystem xp = Part(), fire = Part();
        GameObject x2 = Host.Create("x2"), c = With<cycexplosion>(e => { e.xplo = xp; e.fire = fire; e.xplo2 = x2; });
        Host.Frame();
        Host.Send(c, "cycparts");
        Assert.True(xp.playing && fire.playing);
        Host.Run(0.34f);
        // Instantiated copies carry the (Clone) suffix, so Find locates the spawned second
        // explosion.
        Assert.NotNull(GameObject.Find("x2(Clone)"));
        Host.Run(0.34f);
        Assert.False(xp.playing);
        Assert.True(fire.playing);
    }

    [Fact]
    public void SmokeAndDebrisStopAndGoOnTheirTimers()
    {
        ParticleSystem p = Part();
        p.Play();
        GameObject turret = With<turretexplosion>(), smoke = Go();
        Host.Add<ParticleEmitter>(smoke);
        Host.Add<deadsmoketrail>(smoke);
        Host.Add<noparticles>(Go(), c => { c.part = p; c.n = 5; });
        // By 9.9 seconds noparticles has stopped p while the turret survives. By 15.1 the turret
        // is gone and the smoke emitter is off, and by 25.1 the smoke object is destroyed.
        Host.Run(9.9f);
        Assert.False(p.playing);
        Assert.True(turret != null);
        Host.Run(5.2f);
        Assert.True(turret == null);
        Assert.False(smoke.particleEmitter.emit);
        Host.Run(10);
        Assert.True(smoke == null);
    }

    [Fact]
    public void SplashesSoundFadeAndGo()
    {
        GameObject r1 = Go(), r2 = Go(), big = With<gosplash>(c => c.splashradial2 = r1), small = With<gosplashsmall>(c => c.splashradial2 = r2);
        Host.Frame();
        Assert.True(big.audio.playing && small.audio.playing);
        Assert.Equal(0.2f, big.renderer.material.color.a);
        Assert.Equal(90, small.transform.eulerAngles.x, 3);
        Host.Run(0.04f);
        Assert.Equal(0.5f, small.renderer.material.color.a);
        Assert.Equal(new[] { -96f, -104.5f }, new[] { big.transform.position.y, small.transform.position.y });
        Assert.True(big.animation.playing);
        Host.Run(4.1f);
        // After about 4.1 more seconds, every splash and radial ring has faded to alpha 0.01 or
        // less, yet the objects remain until the later run.
        Assert.All(new[] { big, small, r1, r2 }, g => Assert.InRange(g.renderer.material.color.a, 0, 0.01f));
        Assert.True(big != null);
        Host.Run(7);
        Assert.True(big == null && small == null);
    }

    [Fact]
    public void FishSplashOnTheWaterOnceAtATime()
    {
        ParticleSystem sp = Part(), part = Part(), rp = Part();
        GameObject fish = With<fishsplash>(c => { c.splasher = sp; c.part = part; }), floor = Go("floor");
        Host.Add<fishsplashrandom>(Go(), c => c.part = rp);
        Host.Frame();
        // An object without the floor tag starts no splash.
        Host.Trigger(fish, "OnTriggerEnter", Go());
        Assert.False(sp.playing);
        Host.Trigger(fish, "OnTriggerEnter", floor);
        Assert.True(sp.playing && part.playing);
        // Stopping sp by hand shows that the next floor hit is refused while the splash is in
        // progress. After 3 seconds, a floor hit starts it again.
        sp.Stop();
        Host.Trigger(fish, "OnTriggerEnter", floor);
        Assert.False(sp.playing);
        Host.Run(3);
        Assert.False(part.playing);
        Assert.True(rp.playing);
        Host.Trigger(fish, "OnTriggerEnter", floor);
        Assert.True(sp.playing);
        Host.Run(5);
        Assert.False(rp.playing);
    }

    [Fact]
    public void RadialSplashOnLeavingTheWaterAtMostEveryTwoSeconds()
    {
        GameObject ring = Host.Create("ring"), s = With<splradial>(c => c.splashradial = ring), floor = Go("floor");
        // Counts live clones of the ring prefab by name.
        Func<int> rings = () => Host.objects.Count(o => o.name == "ring(Clone)");
        Host.Frame();
        Host.Trigger(s, "OnTriggerExit", floor);
        Host.Run(1);
        // The floor exit right after the first frame spawns no ring, and this non-floor exit adds
        // none either.
        Host.Trigger(s, "OnTriggerExit", Go());
        Assert.Equal(0, rings());
        // Two floor exits in a row give one ring, and another is allowed only after the 2-second
        // gap.
        Host.Trigger(s, "OnTriggerExit", floor);
        Host.Trigger(s, "OnTriggerExit", floor);
        Assert.Equal(1, rings());
        Host.Run(2);
        Host.Trigger(s, "OnTriggerExit", floor);
        Assert.Equal(2, rings());
    }

    [Fact]
    public void HelicopterSmokesFromItsSecondHit()
    {
        GameObject smoke = Go(), heli = Go(), missile = Go("missile");
        ParticleEmitter em = Host.Add<ParticleEmitter>(smoke, e => e.emit = false);
        Host.Add<heli1>(heli, c => { c.smoke = Host.Add<helismoke>(smoke); c.waypoint = Enumerable.Repeat(Go().transform, 14).ToArray(); });
        Host.Frame();
        // The first missile hit is expected to leave the emitter off. The second turns it on along
        // with the smoke audio.
        Host.Trigger(heli, "OnTriggerEnter", missile);
        Host.Run(0.3f);
        Assert.False(em.emit);
        Host.Trigger(heli, "OnTriggerEnter", missile);
        Host.Run(0.3f);
        Assert.True(em.emit && smoke.audio.playing);
    }
}
