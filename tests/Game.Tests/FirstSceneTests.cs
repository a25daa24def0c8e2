/*
 * Checks the splash script on a 1024x768 screen: it records the aspect band "43" on its first
 * frame, is partly faded in after one second, and asks for "menu" between 1 and 2.5 seconds.
 */
using UnityEngine;
using Xunit;

public class FirstSceneTests : SceneTest
{
    [Fact]
    public void SplashFadesInAndAsksForTheMenu()
    {
        Host.SetScreen(1024, 768);
        GameObject go = Host.Create("splash");
        Host.Add<Renderer>(go);
        Host.Add<splash>(go);

        Host.Frame();
        Assert.Equal("43", mpmaster.camaspect);
        Host.Run(1);
        Assert.InRange(go.renderer.material.color.a, 1.4f, 1.6f);
        Assert.Empty(Host.levelsLoaded);

        Host.Run(1.5f);
        Assert.Equal(new[] { "menu" }, Host.levelsLoaded);
    }
}
