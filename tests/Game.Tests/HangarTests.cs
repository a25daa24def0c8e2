/*
 * Tests the hangar scene's scripts: level-select menus, fly-in portals, control switches, the
 * plane chooser, skin scripts and map scenery. HangarScene gives every fixture a "Player"-tagged
 * object and reflection helpers that set a script's public fields by name. Each test builds
 * objects through Host, advances simulated time with Host.Frame or Host.Run, and then reads the
 * results. Those results are the levels asked for (Host.levelsLoaded), sound counts, materials and
 * textures, and the static mpmaster and spmaster settings.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit builds a new fixture instance for each test, so each test gets its own player object.
/// </summary>
public abstract class HangarScene : SceneTest
{
    protected readonly GameObject player;

    /// <summary>
    /// The triggers under test react to this object's "Player" tag. Tests check that it has been
    /// removed with ==, under which a destroyed Unity object counts as null.
    /// </summary>
    protected HangarScene() { player = Host.Create("player", "Player"); }


    // Adds T with its fields set by name, as a scene would.
    protected static T Add<T>(GameObject go, params object[] f) where T : Component, new()
    {
        // f holds name/value pairs read two at a time, so it must have an even length. GetField
        // finds only public fields, so a misspelt or non-public name returns null and SetValue
        // then throws.
        return Host.Add<T>(go, c => { for (int i = 0; i < f.Length; i += 2) typeof(T).GetField((string)f[i]).SetValue(c, f[i + 1]); });
    }

    /// <summary>
    /// Reads a public field by the component's runtime type, so callers can hold a script as object
    /// or MonoBehaviour.
    /// </summary>
    protected static object Get(object c, string field) { return c.GetType().GetField(field).GetValue(c); }

    /// <summary>
    /// The load must fall after 0.9 seconds and by 1.1 seconds from the call. Exactly one level may
    /// be asked for by then.
    /// </summary>
    protected static void AsksASecondLater(string level)
    {
        Host.Run(0.9f);
        Assert.Empty(Host.levelsLoaded);
        Host.Run(0.2f);
        Assert.Equal(new[] { level }, Host.levelsLoaded);
    }

    /// <summary>
    /// Reads the "_MainTex" entry of the renderer material's texture table, which is where the skin
    /// scripts put their texture.
    /// </summary>
    protected static Texture MainTex(Component c) { return c.renderer.material.textures["_MainTex"]; }
}

public class HangarLevelSelectTests : HangarScene
{
    /// <summary>
    /// Builds one menu with an AudioSource and os, which defaults to 220. It gives the eight button
    /// fields their own named textures so tests can compare them by reference. Then it runs one
    /// frame so the menu has drawn once before the caller clicks.
    /// </summary>
    static T Menu<T>(float os = 220) where T : MonoBehaviour, new()
    {
        GameObject go = Host.Create("menu");
        Host.Add<AudioSource>(go);
        T m = Add<T>(go, "os", os);
        foreach (string n in new[] { "l1", "l2", "l3", "l4", "l1b", "l2b", "l3b", "l4b" })
            typeof(T).GetField(n).SetValue(m, new Texture2D(n));
        Host.Frame();
        return m;
    }

    [Fact]
    public void ButtonPicksItsLevelGreysTheOthersAndAsksForItASecondLater()
    {
        spmenudemo m = Menu<spmenudemo>();
        Host.Click(m.l3);
        Host.Frame();
        // After l3 is picked, each other button field holds its "b" texture.
        Assert.Equal(new[] { m.l1b, m.l2b, m.l4b }, new[] { m.l1, m.l2, m.l4 });
        Assert.Equal(1, m.audio.plays);
        AsksASecondLater("skybattleslevel10");
    }

    [Fact]
    public void EachRemainingButtonAsksForItsLevel()
    {
        // Each entry is a fresh menu factory and the field name of the button to press. The
        // button's texture is read back from that field and clicked.
        var presses = new (Func<MonoBehaviour>, string)[] {
            (() => Menu<spmenudemo>(), "l2"), (() => Menu<spmenudemomibile>(), "l2"), (() => Menu<spmenudemomibile>(), "l3"),
            (() => Menu<spmenuios>(), "l1"), (() => Menu<spmenuios>(), "l2"), (() => Menu<spmenuios>(), "l3"), (() => Menu<spmenuios>(), "l4") };
        foreach ((Func<MonoBehaviour> menu, string button) in presses)
        {
            Host.Click(Get(menu(), button));
            // Each press waits 1.1 seconds, so its load lands before the next menu is built and
            // the loads stay in order.
            Host.Run(1.1f);
        }
        // The expected levels follow the order of the presses table.
        Assert.Equal(new[] { 9, 9, 8, 2, 5, 9, 7 }.Select(n => "skybattleslevel" + n), Host.levelsLoaded);
    }

    [Theory]
    [InlineData(1024, null, false, 0.08f)]
    [InlineData(800, null, false, -0.02f)]
    [InlineData(960, null, false, 0.29f)]
    [InlineData(1024, "169", false, 0.19f)]
    [InlineData(1024, "169", true, 0.175f)]
    [InlineData(1024, "1610", false, 0.15f)]
    public void ButtonsStartAtAShareOfTheWidthSetByWidthThenAspect(int width, string aspect, bool mobile, float share)
    {
        Host.SetScreen(width, 768);
        mpmaster.camaspect = aspect;
        mpmaster.mobile = mobile;
        Menu<spmenudemo>(0);
        Menu<spmenudemomibile>(0);
        Menu<spmenuios>(0);
        // Assumes each menu adds two drawn rects in its frame, so entries 0, 2 and 4 are the first
        // button of each of the three menus.
        Assert.Equal(new[] { width * share, width * share, width * (aspect == null ? share : 0.08f) },
            GUI.drawn.Where((d, i) => i == 0 || i == 2 || i == 4).Select(d => d.Key.x));
    }

    [Fact]
    public void At2048TheScreenTurns1024x768FullAndTheButtonsTakeThe1024Share()
    {
        Host.SetScreen(2048, 1536);
        Menu<spmenuios>(0);
        // spmenuios switches a 2048-wide screen to 1024x768 full screen.
        Assert.Equal((1024, 768, true), (Screen.width, Screen.height, Screen.fullScreen));
        Host.Frame();
        // After the switch, the next frame lays out against 1024, so the first x is 1024*0.08 =
        // 81.92.
        Assert.Equal(1024 * 0.08f, GUI.drawn[0].Key.x);
    }
}

public class HangarPortalTests : HangarScene
{
    /// <summary>
    /// Builds a portal with a renderer, an AudioSource and its mat field, then runs one frame
    /// before returning.
    /// </summary>
    GameObject Portal<T>(Material mat) where T : MonoBehaviour, new()
    {
        GameObject go = Host.Create("portal");
        Host.Add<Renderer>(go);
        Host.Add<AudioSource>(go);
        Add<T>(go, "mat", mat);
        Host.Frame();
        return go;
    }

    [Fact]
    public void PlayerEnteringIsRemovedThePortalLightsUpAndItsLevelIsAskedForASecondLater()
    {
        Material lit = new Material("lit");
        GameObject portal = Portal<bomberlevel>(lit);
        // An "Enemy"-tagged visitor comes first, so the checks below also show that it did not set
        // off the portal.
        Host.Trigger(portal, "OnTriggerEnter", Host.Create("enemy", "Enemy"));
        Host.Trigger(portal, "OnTriggerEnter", player);
        Host.Frame();
        Assert.True(player == null);
        // On the player's entry the renderer takes the portal's own mat, checked by reference.
        Assert.Same(lit, portal.renderer.material);
        Assert.Equal(1, portal.audio.plays);
        AsksASecondLater("skybattleslevel9");
    }

    [Fact]
    public void EachPortalAsksForItsLevel()
    {
        // Each method group binds to the parameterless Portal<T> overload, because
        // Func<GameObject> takes no argument.
        Func<GameObject>[] portals = { Portal<cavelevel>, Portal<cyclopslevel>, Portal<dragonlevel>, Portal<fishlevel>,
            Portal<krakenlevel>, Portal<lavalevel>, Portal<robotlevel>, Portal<trolllevel>, Portal<tubelevel> };
        foreach (Func<GameObject> portal in portals)
        {
            // A new player is made for each portal, since the previous one is removed on entry.
            Host.Trigger(portal(), "OnTriggerEnter", Host.Create("player", "Player"));
            Host.Run(1.1f);
        }
        // The expected levels are in the order of the portals array.
        Assert.Equal(new[] { 12, 11, 8, 10, 14, 7, 2, 6, 15 }.Select(n => "skybattleslevel" + n), Host.levelsLoaded);
    }

    /// <summary>
    /// Builds a portal with a null mat, for tests that only check the level asked for.
    /// </summary>
    GameObject Portal<T>() where T : MonoBehaviour, new() { return Portal<T>(null); }
}

public class HangarControlTests : HangarScene
{
    /// <summary>
    /// Tests compare these two materials by reference with Assert.Same.
    /// </summary>
    readonly Material off = new Material("off"), on = new Material("on");

    /// <summary>
    /// Creates the switch object, named after its script type, and a separate bg object whose
    /// renderer material the switch swaps. It runs no frame, so callers run Host.Frame themselves.
    /// </summary>
    GameObject Switch<T>() where T : MonoBehaviour, new()
    {
        GameObject go = Host.Create(typeof(T).Name), bg = Host.Create("bg");
        Host.Add<AudioSource>(go);
        Host.Add<Renderer>(bg);
        Add<T>(go, "mat1", off, "mat2", on, "bg", bg);
        return go;
    }

    [Fact]
    public void DpadTriggerTurnsTheJoystickOnAndTiltTurnsItOffAndBothAreSaved()
    {
        GameObject pad = Switch<dpad>(), tilt = Switch<tilt>();
        Host.Frame();
        Host.Trigger(pad, "OnTriggerEnter", player);
        // The dpad trigger sets spmaster.dpad, saves 1 under "dpad" and shows mat2 ("on") on its
        // bg. The tilt trigger does the reverse.
        Assert.True(spmaster.dpad);
        Assert.Equal(1, PlayerPrefs.GetInt("dpad"));
        Assert.Same(on, pad.GetComponent<dpad>().bg.renderer.material);
        Host.Trigger(tilt, "OnTriggerEnter", player);
        Assert.False(spmaster.dpad);
        Assert.Equal(0, PlayerPrefs.GetInt("dpad"));
        Assert.Same(off, tilt.GetComponent<tilt>().bg.renderer.material);
        Assert.Equal(new[] { 1, 1 }, new[] { pad.audio.plays, tilt.audio.plays });
    }

    [Fact]
    public void TiltShowsTheSavedChoiceOnceAndMenuswitchEveryFrame()
    {
        // The saved choice is written before the scripts are built, so their first frame reads 1.
        PlayerPrefs.SetInt("dpad", 1);
        GameObject tilt = Switch<tilt>(), menu = Switch<menuswitch>();
        Host.Frame();
        Assert.True(spmaster.dpad);
        PlayerPrefs.SetInt("dpad", 0);
        // spmaster.dpad follows the changed preference on this second frame. tilt's bg still shows
        // "on", so only menuswitch reads the preference every frame.
        Host.Frame();
        Assert.False(spmaster.dpad);
        Assert.Same(on, tilt.GetComponent<tilt>().bg.renderer.material);
        Assert.Same(off, menu.GetComponent<menuswitch>().bg.renderer.material);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MenutargetStaysAndShowsOnlyWithAJoystick(bool joystick)
    {
        spmaster.joystick = joystick;
        GameObject go = Host.Create("target");
        // The renderer starts disabled, so an enabled renderer afterwards means the script turned
        // it on.
        Host.Add<Renderer>(go, r => r.enabled = false);
        Host.Add<menutarget>(go);
        Host.Frame();
        // Without a joystick the menutarget component is removed.
        Assert.Equal(joystick, go.GetComponent<menutarget>() != null);
        Assert.Equal(joystick, go.renderer.enabled);
    }
}

public class HangarTests : HangarScene
{
    readonly GameObject hangar, info, next;
    readonly Renderer[] planes = new Renderer[4];

    /// <summary>
    /// Wires a planehangar to four plane renderers, four info clip names and an info object. A
    /// nextplane on next points back to that planehangar, with next itself as sk1 and three more
    /// collider objects as sk2 to sk4.
    /// </summary>
    public HangarTests()
    {
        hangar = Host.Create("hangar");
        info = Host.Create("info");
        next = Host.Create("next");
        for (int i = 0; i < 4; i++) planes[i] = Host.Add<Renderer>(Host.Create("plane" + i));
        Host.Add<Animation>(hangar);
        Host.Add<Animation>(info);
        Add<planehangar>(hangar, "pl", planes.Select(r => r.transform).ToArray(), "spriteanim", new[] { "i0", "i1", "i2", "i3" }, "info", info);
        Host.Add<AudioSource>(next);
        GameObject[] sk = { next, Host.Create("sk2"), Host.Create("sk3"), Host.Create("sk4") };
        foreach (GameObject g in sk) Host.Add<Collider>(g);
        Add<nextplane>(next, "otherscript", hangar.GetComponent<planehangar>(), "sk1", sk[0], "sk2", sk[1], "sk3", sk[2], "sk4", sk[3]);
    }

    /// <summary>
    /// Returns the index of the only enabled plane renderer, or -1 when none or more than one is
    /// enabled.
    /// </summary>
    int Shown() { return planes.Count(r => r.enabled) == 1 ? Array.FindIndex(planes, r => r.enabled) : -1; }

    [Fact]
    public void HangarOpensOnPlane0AndNextPlaneStepsThroughTheFourAndWraps()
    {
        // chooseplane starts at 2, but the hangar still opens on plane 0.
        mpmaster.chooseplane = 2;
        Host.Run(0.6f);
        Assert.Equal((0, "plane4loop", "i0"), (Shown(), hangar.animation.clip, info.animation.clip));
        Host.Trigger(next, "OnTriggerEnter", player);
        // The first next trigger after the opening sets chooseplane to 0.
        Assert.Equal(0, mpmaster.chooseplane);
        Host.Run(0.2f);
        for (int p = 1; p <= 4; p++)
        {
            // The second trigger in the same moment is ignored because the first one disables
            // next's collider. Each loop pass therefore steps once, and p%4 wraps the fourth step
            // back to plane 0.
            Host.Trigger(next, "OnTriggerEnter", player);
            Host.Trigger(next, "OnTriggerEnter", player);
            Assert.Equal((p % 4, false), (mpmaster.chooseplane, next.collider.enabled));
            // After 1.6 seconds the chosen plane and its info clip are shown and the collider is
            // back on.
            Host.Run(1.6f);
            Assert.Equal((p % 4, "i" + p % 4, true), (Shown(), info.animation.clip, next.collider.enabled));
        }
        // Nine triggers produce four sounds in all.
        Assert.Equal(4, next.audio.plays);
    }

    [Fact]
    public void PrevPlaneStepsBackWrapsFrom0To3AndShowsEachPlaneItChooses()
    {
        GameObject prev = Host.Create("prev");
        Add<prevplane>(prev, "otherscript", hangar.GetComponent<planehangar>());
        Host.Run(1);
        foreach (int p in new[] { 3, 2 })
        {
            // prevplane reacts to OnTriggerExit and steps down from 0 to 3, then to 2.
            Host.Trigger(prev, "OnTriggerExit", player);
            Assert.Equal(p, mpmaster.chooseplane);
            Host.Run(1.1f);
            Assert.Equal((p, "plane4loop", "i" + p), (Shown(), hangar.animation.clip, info.animation.clip));
        }
    }

    [Fact]
    public void SkinTriggersStoreTheirSkinForTheChosenPlaneAfterTheFirst075Seconds()
    {
        GameObject blue = Host.Create("blue"), red = Host.Create("red"), green = Host.Create("green");
        Host.Add<blueskin>(blue);
        Host.Add<redskin>(red);
        Host.Add<greenskin>(green);
        Host.Frame();
        Host.Trigger(green, "OnTriggerEnter", player);
        // A trigger before 0.75 seconds stores nothing, in either mpmaster or PlayerPrefs.
        Assert.Empty(PlayerPrefs.ints);
        Host.Run(0.8f);
        // The values show that blue stores 1, red 2 and green 3. Red on plane 2 lands in
        // thundercatskin and green on plane 1 in viperskin, and blue on planes 3 and 0 fills
        // pantherskin and baraskin.
        foreach ((GameObject trigger, int plane) in new[] { (blue, 3), (red, 2), (green, 1), (blue, 0) })
        {
            mpmaster.chooseplane = plane;
            Host.Trigger(trigger, "OnTriggerEnter", player);
        }
        Assert.Equal((1, 2, 3, 1), (mpmaster.pantherskin, mpmaster.thundercatskin, mpmaster.viperskin, mpmaster.baraskin));
        Assert.Equal(new[] { 1, 2, 3, 1 }, new[] { "pantherskin", "thundercatskin", "viperskin", "baraskin" }.Select(PlayerPrefs.GetInt));
    }
}

public class HangarSkinTests : HangarScene
{
    /// <summary>
    /// Static and shared by both tests. A skin number is checked as an index into this array.
    /// </summary>
    static readonly Texture2D[] skins = { new Texture2D("s0"), new Texture2D("s1"), new Texture2D("s2"), new Texture2D("s3") };

    /// <summary>
    /// Creates a renderer object with the script's skinny field set to the four shared textures.
    /// </summary>
    static Component Plane<T>() where T : Component, new()
    {
        GameObject go = Host.Create(typeof(T).Name);
        Host.Add<Renderer>(go);
        return Add<T>(go, "skinny", skins);
    }

    [Fact]
    public void PlanesWearTheSavedSkinAndFollowItsChangeEachFrame()
    {
        PlayerPrefs.SetInt("baraskin", 1);
        PlayerPrefs.SetInt("pantherskin", 2);
        PlayerPrefs.SetInt("thundercatskin", 3);
        // viperskin has no saved value, so its plane wears skins[0].
        Component[] planes = { Plane<baracudaskin>(), Plane<pantherskin>(), Plane<thundercatskin>(), Plane<viperskin>() };
        Host.Frame();
        Assert.Equal(new[] { skins[1], skins[2], skins[3], skins[0] }, planes.Select(MainTex));
        // Setting every mpmaster skin to 2 changes all planes on the next frame, so these scripts
        // read mpmaster each frame.
        mpmaster.baraskin = mpmaster.pantherskin = mpmaster.thundercatskin = mpmaster.viperskin = 2;
        Host.Frame();
        Assert.All(planes, p => Assert.Same(skins[2], MainTex(p)));
    }

    [Fact]
    public void SetSkinsApplyTheSavedSkinOnceOrTheirDefault()
    {
        PlayerPrefs.SetInt("thundercatskin", 1);
        // Only thundercatskin is saved, so it gets skins[1]. The other two wear their defaults,
        // skins[2] and skins[3].
        Component[] planes = { Plane<setbaracudaskin>(), Plane<setthundercatskin>(), Plane<setviperskin>() };
        Host.Frame();
        // Zeroing the mpmaster skins after the first frame changes nothing, which shows the set
        // scripts apply the skin only once.
        mpmaster.baraskin = mpmaster.thundercatskin = mpmaster.viperskin = 0;
        Host.Frame();
        Assert.Equal(new[] { skins[2], skins[1], skins[3] }, planes.Select(MainTex));
    }
}

public class HangarMapTests : HangarScene
{
    [Fact]
    public void MapsMenuSetsTheMap()
    {
        Host.Add<maps>(Host.Create("maps"));
        // Clicks by button label. "Map 2" stores "map002" on the next frame.
        Host.Click("Map 2");
        Host.Frame();
        Assert.Equal("map002", mpmaster.map);
        Host.Click("Map 1");
        Host.Frame();
        Assert.Equal("map001", mpmaster.map);
    }

    [Theory]
    [InlineData("Glacio", "sky1", true, false, false)]
    [InlineData("Nato", "sky2", false, false, true)]
    [InlineData("Ventosus", "sky0", false, true, false)]
    [InlineData("Quark", "sky0", false, false, false)]
    public void SceneryIsKeptOrRemovedByMap(string map, string sky, bool snowy, bool windy, bool shadows)
    {
        mpmaster.map = map;
        GameObject cam = Host.Create("camera", "MainCamera"), snow = Host.Create("snow"), wind = Host.Create("wind"), shads = Host.Create("shads");
        Host.Add<Camera>(cam);
        Host.Add<Skybox>(cam, s => s.material = new Material("sky0"));
        Add<skybox>(cam, "skymat1", new Material("sky1"), "skymat2", new Material("sky2"), "skymat3", new Material("sky3"));
        ParticleSystem part = Host.Add<ParticleSystem>(snow);
        Add<snow>(snow, "part", part);
        AudioSource windSound = Host.Add<AudioSource>(wind);
        Host.Add<sound>(wind);
        Host.Add<seashads>(shads);
        Host.Frame();
        Assert.Equal(sky, cam.GetComponent<Skybox>().material.name);
        // When snow is removed and emission is off, && skips reading the destroyed object's layer.
        Assert.Equal((snowy, snowy), (snow != null, part.enableEmission && snow.layer == 0));
        Assert.Equal((windy, windy), (wind != null, windSound.playing));
        Assert.Equal(shadows, shads != null);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void WaterAndTintFollowTheMobileBuild(bool mobile)
    {
        mpmaster.mobile = mobile;
        GameObject high = Host.Create("high"), low = Host.Create("low"), tint = Host.Create("tint");
        Host.Add<highwater>(high);
        Host.Add<lowwater>(low);
        Host.Add<Renderer>(tint);
        Add<maincolor>(tint, "thecolor", new Color(1, 0, 0));
        Host.Frame();
        // Exactly one water object survives: lowwater on mobile builds, highwater otherwise.
        Assert.Equal((!mobile, mobile), (high != null, low != null));
        // Only mobile builds take thecolor. Otherwise the tint stays white.
        Assert.Equal(mobile ? new Color(1, 0, 0) : Color.white, tint.renderer.material.color);
    }
}
