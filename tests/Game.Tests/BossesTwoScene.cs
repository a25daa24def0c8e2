using System.Linq;
using UnityEngine;
using Xunit;

// A boss scene: the player's ship with its gem counter and the fade that ends a level, the HUD strip,
// the message and the hit light.
public abstract class BossesTwoScene : SceneTest, System.IDisposable
{
    protected GameObject hud, msg, lt, fade;
    protected gems g;

    protected BossesTwoScene()
    {
        (hud, msg, lt, fade) = (Go<Renderer>("hud"), Go<Animation>("msg"), Go("lt"), Go<Animation>("fade"));
        Host.Add<Light>(lt).enabled = false;
        Host.Add<Renderer>(fade);
        g = Host.Add<gems>(Go<Rigidbody>("player"), x => x.fade = fade);
    }

    public void Dispose() => Assert.DoesNotContain(Host.log, l => l.StartsWith("Exception"));

    protected static void Run(float seconds = 0.02f) => Host.Run(seconds);

    protected static GameObject Go(string name, GameObject parent = null, string tag = "Untagged") => Host.Create(name, tag, parent);

    protected static GameObject Go<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject g = Go(name, parent);
        Host.Add<T>(g);
        return g;
    }

    protected static void Hit(Component zone, int n = 1, string msg = "OnTriggerEnter", string tag = "missile")
    {
        for (int i = 0; i < n; i++) Host.Trigger(zone.gameObject, msg, Go("m", null, tag));
    }

    protected static int Clones(string name) => Host.objects.Count(g => g.name == name + "(Clone)");

    protected static Transform Clone(string name) => Host.objects.Last(g => g.name == name + "(Clone)").transform;

    protected float Hud() => hud.renderer.material.mainTextureOffset.x;
}
