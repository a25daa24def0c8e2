/*
 * Tests the splash and menu scripts. Splash sets the aspect band and, with reporting on, checks a
 * version file over HTTP. HttpServer stands in for the web by acting as the default proxy. The
 * tests also cover the site locks, the single/multiplayer menus, and the control menus and
 * fly-through triggers that set the mpmaster and spmaster control flags. The links tests check the
 * addresses these scripts open. Scripts known only by name are added through a reflection helper.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenusTests : SceneTest
{
    /// <summary>
    /// Expected entries in Host.urlsOpened for the vote and page links.
    /// </summary>
    const string Stats = "http://steamcommunity.com/sharedfiles/filedetails/stats/244198767";
    const string Page = "http://steamcommunity.com/sharedfiles/filedetails/?id=244198767";
    readonly GameObject player, menu;

    /// <summary>
    /// Each test gets a "Player"-tagged visitor and a menu object with an AudioSource, which hosts
    /// the scripts under test and counts their sounds.
    /// </summary>
    public MenusTests()
    {
        player = Host.Create("player", "Player");
        menu = Host.Create("menu");
        Host.Add<AudioSource>(menu);
    }

    // Adds a script by its name, as the scene lists it, with its "other" field set.
    static Component Add(GameObject go, string script, object other = null)
    {
        // Finds the type by name in the assembly that holds spmaster and calls Host.Add<T>(go,
        // null) through reflection, with no configure callback. An unknown name makes GetType
        // return null and MakeGenericMethod throw.
        Component c = (Component)typeof(Host).GetMethod("Add").MakeGenericMethod(typeof(spmaster).Assembly.GetType(script))
            .Invoke(null, new object[] { go, null });
        // Scripts without an "other" field are left as they are.
        c.GetType().GetField("other")?.SetValue(c, other);
        return c;
    }

    [Theory]
    [InlineData(1920, 1080, "169")]
    [InlineData(1280, 1024, "54")]
    [InlineData(1440, 900, "1610")]
    [InlineData(1440, 960, "32")]
    [InlineData(800, 800, "old")]
    public void SplashSetsTheAspectBand(int w, int h, string aspect)
    {
        mpmaster.camaspect = "old";
        Host.SetScreen(w, h);
        Host.Add<Renderer>(menu);
        Host.Add<splash>(menu);
        Host.Frame();
        Assert.Equal(aspect, mpmaster.camaspect);
    }

    [Theory]
    [InlineData("v8", "menu")]
    [InlineData("v9", "version")]
    public void SplashWithReportChecksTheVersionAndShowurlShowsIt(string answer, string level)
    {
        using HttpServer s = new HttpServer(answer);
        mpmaster.report = true;
        Host.Add<Renderer>(menu);
        Host.Add<splash>(menu);
        GUIText label = Host.Add<GUIText>(menu);
        Host.Add<showurl>(menu);
        Host.Run(1);
        // After one second, before the answer, showurl shows "v8".
        Assert.Equal("v8", label.text);
        Host.Run(2.2f);
        // The fetched text goes to mpmaster.check and the label. "v8" leads to "menu", and any
        // other answer to "version".
        Assert.Equal(answer, mpmaster.check);
        Assert.Equal(answer, label.text);
        // Distinct because the same level may be asked for more than once.
        Assert.Equal(new[] { level }, Host.levelsLoaded.Distinct());
        // Exactly one request reaches the server, and its first line names skybattlesversion8.txt.
        Assert.Contains("skybattlesversion8.txt", Assert.Single(s.requests));
    }

    [Theory]
    [InlineData(true, 2)]
    [InlineData(false, 1)]
    public void SiteLocksAskForHacked(bool web, int hacked)
    {
        mpmaster.web = web;
        Host.Add<sitelock>(menu);
        Host.Add<sitelockfgl>(menu);
        Host.Frame();
        // With web set, both locks ask for "hacked". Otherwise only one of them does.
        Assert.Equal(Enumerable.Repeat("hacked", hacked), Host.levelsLoaded);
    }

    [Theory]
    [InlineData("v8", false, false, "menukbmousedemo")]
    [InlineData("v8", false, true, "menu")]
    [InlineData("v8", true, false, "menudemo")]
    [InlineData("v8", true, true, "skybattles-mp1")]
    [InlineData("v9", false, true, "version")]
    [InlineData(null, false, false, "version")]
    public void SpMpMenuChecksTheVersionThenAsksForTheChoice(string answer, bool mobile, bool mp, string level)
    {
        using IDisposable s = answer == null ? HttpServer.None() : new HttpServer(answer);
        mpmaster.mobile = mobile;
        Texture sp = new Texture2D("sp"), mpl = new Texture2D("mp");
        Host.Add<spmpmenu>(menu, c => { c.spl = sp; c.mpl = mpl; });
        Host.Frame();
        Host.Click(mp ? mpl : sp);
        Host.Run(0.5f);
        Assert.False(Screen.showCursor);
        Assert.Equal(1, menu.audio.plays);
        // A failed or mismatched version asks for "version" within 0.5 seconds. A match waits, and
        // the chosen level follows by 1.1 seconds.
        Assert.Equal(level == "version" ? new[] { level } : new string[0], Host.levelsLoaded);
        Host.Run(0.6f);
        Assert.Equal(new[] { level }, Host.levelsLoaded);
    }

    [Theory]
    [InlineData("43", false, 115, 760)]
    [InlineData("169", false, 230, 710)]
    [InlineData("169", true, 190, 670)]
    [InlineData("1610", true, 165, 685)]
    [InlineData("1610", false, 115, 760)]
    public void SpMpMenuLaysOutItsButtonsByAspectAndMobile(string aspect, bool mobile, int x1, int x2)
    {
        Host.SetScreen(1000, 1000);
        mpmaster.camaspect = aspect;
        mpmaster.mobile = mobile;
        Host.Add<spmpmenu>(menu);
        Host.Frame();
        // x is rounded so that float layout values compare as whole numbers. Every button is
        // 200x50 at y 780, and non-mobile "43" and "1610" share the same layout.
        Assert.Equal(new[] { new Rect(x1, 780, 200, 50), new Rect(x2, 780, 200, 50) },
            GUI.drawn.Select(d => new Rect((float)Math.Round(d.Key.x), d.Key.y, d.Key.width, d.Key.height)));
    }

    [Theory]
    [InlineData(false, "menukbmousedemo", "menu", 0)]
    [InlineData(true, "version", "version", 2)]
    public void SpMpMenu2FetchesOnlyWithReport(bool report, string sp, string mp, int fetches)
    {
        using HttpServer s = new HttpServer("v9");
        mpmaster.report = report;
        spmpmenu2 m = Host.Add<spmpmenu2>(menu);
        GameObject pad = Host.Create("sp");
        Add(pad, "sp", m);
        Host.Frame();
        Host.Trigger(pad, "OnTriggerEnter", player);
        // The second trigger at the same moment is ignored, so sp asks once.
        Host.Trigger(pad, "OnTriggerEnter", player);
        Host.Run(1.1f);
        m.mplay();
        Host.Run(1.1f);
        Assert.Equal(new[] { sp, mp }, Host.levelsLoaded);
        // With report on, each choice makes its own fetch, giving two requests. The answer "v9"
        // then sends both choices to "version".
        Assert.Equal(fetches, s.requests.Count);
    }

    [Fact]
    public void ButCustomPlaysTheMenuSoundThenAsksForTheHangarOnce()
    {
        mpmaster.fromlobby = true;
        GameObject pad = Host.Create("custom");
        Add(pad, "butcustom", Host.Add<spmpmenu2>(menu));
        Host.Frame();
        // A visitor not tagged "Player" plays no sound.
        Host.Trigger(pad, "OnTriggerEnter", Host.Create("other"));
        Assert.Equal(0, menu.audio.plays);
        Host.Trigger(pad, "OnTriggerEnter", player);
        Host.Trigger(pad, "OnTriggerEnter", player);
        Host.Run(1.1f);
        Assert.Equal(1, menu.audio.plays);
        Assert.False(mpmaster.fromlobby);
        Assert.Equal(new[] { "hangar" }, Host.levelsLoaded);
    }

    [Theory]
    [InlineData(false, "menukbmousedemo")]
    [InlineData(true, "menu")]
    public void SinglePlTriggerAsksForItsMenu(bool mp, string level)
    {
        Host.Add<singlepl>(menu, c => c.mp = mp);
        Host.Frame();
        Host.Trigger(menu, "OnTriggerEnter", player);
        Host.Run(1.1f);
        // The player that enters is destroyed.
        Assert.True(player == null);
        Assert.Equal(new[] { level }, Host.levelsLoaded);
    }

    [Theory]
    [InlineData("kbmousesingleplayer", "menudemo")]
    [InlineData("spmenu", "skybattleslevel2")]
    [InlineData("mpmenu", "skybattles-mp1")]
    public void ControlMenusStoreTheChoiceAndAskForTheirLevelOnce(string script, string level)
    {
        spmaster.score = 5;
        Add(menu, script);
        Host.Frame();
        // Labels begin with a space. Full screen is only recorded in mpmaster until a control is
        // chosen, and choosing "Mouse" applies it to Screen.
        Host.Click(" Invert Y Axis");
        Host.Click(" Full Screen");
        Host.Frame();
        Assert.True(mpmaster.inverty && mpmaster.fullscreen && !Screen.fullScreen);
        Host.Click("Mouse");
        Host.Frame();
        Assert.True(mpmaster.mouse && Screen.fullScreen);
        Host.Click("Keyboard");
        Host.Frame();
        Assert.False(mpmaster.mouse);
        // Only kbmousesingleplayer sets keyboard when "Keyboard" is chosen.
        Assert.Equal(script == "kbmousesingleplayer", mpmaster.keyboard);
        Host.Run(1.1f);
        Assert.Equal(new[] { level }, Host.levelsLoaded);
        // Only mpmenu resets the score to 0.
        Assert.Equal(script == "mpmenu" ? 0 : 5, spmaster.score);
    }

    [Fact]
    public void ControlMenuInTheDemoLeavesFullScreenAlone()
    {
        mpmaster.demo = true;
        Host.Add<kbmousesingleplayer>(menu);
        Host.Frame();
        Host.Click(" Full Screen");
        Host.Click("Mouse");
        Host.Run(1.1f);
        // In the demo the full-screen toggle sets neither mpmaster.fullscreen nor
        // Screen.fullScreen.
        Assert.False(mpmaster.fullscreen || Screen.fullScreen);
        Assert.Equal(new[] { "menudemo" }, Host.levelsLoaded);
    }

    [Theory]
    [InlineData("selmouse", true, false, "menudemomobile")]
    [InlineData("selkeyb", false, false, "menudemomobile")]
    [InlineData("selcontroller", false, true, "menudemomobile")]
    [InlineData("selmousemp", true, false, "skybattles-mp1")]
    [InlineData("selkeybmp", false, false, "skybattles-mp1")]
    [InlineData("selcontrollerb", false, true, "skybattles-mp1")]
    public void FlyThroughTriggersPickTheControls(string script, bool mouse, bool joystick, string level)
    {
        Component m = level == "menudemomobile" ? Host.Add<kbmousesingleplayer2>(menu) : Host.Add<mpmenu2>(menu);
        GameObject pad = Host.Create(script);
        Add(pad, script, m);
        Host.Frame();
        // Two triggers at once still ask for the level only once.
        Host.Trigger(pad, "OnTriggerEnter", player);
        Host.Trigger(pad, "OnTriggerEnter", player);
        Host.Run(1.1f);
        // mouse and keyboard always end up opposite, and only the controller pads set joystick.
        Assert.Equal(new[] { mouse, !mouse, joystick }, new[] { mpmaster.mouse, mpmaster.keyboard, spmaster.joystick });
        // Only selcontroller hides the cursor.
        Assert.Equal(script != "selcontroller", Screen.showCursor);
        Assert.Equal(new[] { level }, Host.levelsLoaded);
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Texture a = new Texture2D("a"), b = new Texture2D("b");
        Host.Add<kbmousesingleplayer>(menu, c => c.click = a);
        Host.Add<mpmenu>(menu, c => c.click = b);
        kbmousesingleplayer2 k = Host.Add<kbmousesingleplayer2>(menu);
        Host.Add<vote>(menu);
        Host.Add<urljump>(menu);
        Host.Frame();
        Host.Click(a);
        Host.Click(b);
        Host.Frame();
        k.vote();
        Host.Trigger(menu, "OnTriggerEnter", player);
        // One sound for the urljump trigger.
        Assert.Equal(1, menu.audio.plays);
        Host.Run(0.9f);
        // The two clicked links, vote() and the store link open by 0.9 seconds. The triggered page
        // follows by 1.0 seconds as the fifth entry.
        Assert.Equal(new[] { Stats, Stats, Page, "http://store.steampowered.com/app/346670/" }, Host.urlsOpened);
        Host.Run(0.1f);
        Assert.Equal(Page, Host.urlsOpened[4]);
    }
}
