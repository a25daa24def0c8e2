using System.Linq;
using UnityEngine;
using Xunit;

public abstract class BossesTwoScene : SceneTest, System.IDisposable
{
    public void Dispose() => Assert.DoesNotContain(Host.log, l => l.StartsWith("Exception"));

    protected static GameObject Go(string name, GameObject parent = null, string tag = "Untagged") => Host.Create(name, tag, parent);

    protected static GameObject Go<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject g = Go(name, parent);
        Host.Add<T>(g);
        return g;
    }

    protected static void Hit(Component zone, string msg = "OnTriggerEnter", string tag = "missile") => Host.Trigger(zone.gameObject, msg, Go("m", null, tag));

    protected static int Clones(string name) => Host.objects.Count(g => g.name == name + "(Clone)");

    protected static GameObject Clone(string name) => Host.objects.Last(g => g.name == name + "(Clone)");

    protected static float Hud(GameObject hud) => hud.renderer.material.mainTextureOffset.x;

    // The player ship with its gem counter and the fade that ends a level.
    protected static gems Gems(float kills = 1)
    {
        GameObject p = Go<Rigidbody>("player");
        p.tag = "Player";
        GameObject fade = Go<Animation>("fade");
        Host.Add<Renderer>(fade, r => r.enabled = false);
        return Host.Add<gems>(p, x => { x.fade = fade; x.howmanygems = 3; x.howmanybosskills = kills; });
    }
}
