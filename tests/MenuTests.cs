/*
 * Drives the main menu the way a player would. Scenes.MenuItem builds each item, Item sets the
 * item's mode flag, Send delivers mouse messages and Engine.Step lets them act. Each test then
 * checks labels, active panels, camera clips, quality, screen size and the files left in the
 * per-test working directory. All items in one test share one MenuParts, so they work on the same
 * panels, labels and camera. Items must exist before the first step, because that step is what
 * fills the option labels and shows or hides the continue panels.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    /// <summary>
    /// Seeds a save file, progress flags and a low fear value, then plays the new-game path.
    /// Time.time landing between 43 and 46 pins the length of the click plus the three story
    /// slides.
    /// </summary>
    [Fact]
    public void NewGameDeletesTheSaveResetsProgressAndPlaysTheStoryIntoStairs()
    {
        File.WriteAllText("save.ild", "sewers");
        Game.Key3 = Game.Fall_in_sewers = true;
        Game.Fear_factor = 12;
        NewGame();

        Assert.False(File.Exists("save.ild"));
        Assert.False(Game.Key3 || Game.Fall_in_sewers);
        Assert.Equal(100, Game.Fear_factor);
        Assert.InRange(Time.time, 43, 46);
    }

    /// <summary>
    /// Shared by every Item call in the test so clicks on one item show up in the panels and labels
    /// that the asserts read.
    /// </summary>
    private readonly Scenes.MenuParts parts;

    public MenuTests()
    {
        parts = new Scenes.MenuParts();
    }

    /// <summary>
    /// Sets the public bool field named exactly like the item, such as "options" or "back1", to
    /// pick what the click does. A name with no such field makes GetField return null, and SetValue
    /// then throws.
    /// </summary>
    private main_menu_mouseover Item(string name)
    {
        main_menu_mouseover item = Scenes.MenuItem(name, parts);
        item.GetType().GetField(name).SetValue(item, true);
        return item;
    }

    /// <summary>
    /// Steps with zero delta so the per-frame reaction to the click runs without moving game time.
    /// </summary>
    private static void Click(main_menu_mouseover item)
    {
        Send(item, "OnMouseUp");
        Engine.Step(0);
    }

    [Fact]
    public void TheIntroSlidesFillTheScreenFadeToHalfAndBackThenTheMenuLoads()
    {
        GUITexture slide = Scenes.Slides("intro_credits", "a", "b").GetComponent<GUITexture>();
        Engine.Step(0);
        Assert.True(Screen.lockCursor);
        Assert.Equal(new Rect(0, 0, 1280, 720), slide.pixelInset);
        Engine.Run(3);
        Assert.Equal(0.5f, slide.color.a, 1);
        Assert.Equal("a", slide.texture.name);
        Engine.Run(4);
        Assert.Equal("b", slide.texture.name);
        Assert.InRange(slide.color.a, 0.2f, 0.3f);
        Assert.Equal("main_menu", Scenes.NextLevel());
    }

    /// <summary>
    /// Worked cases: "False", "2", "5" read as Off, High, 1680x 1050 and quality level 2. "True",
    /// "0", "0" with CRLF line ends read as On, Low, 768x 480 and level 0. With no file, the preset
    /// Full_screen true, Quality 3 and Reso 7 give On, Very High, 1920x 1200 and level 3.
    /// </summary>
    [Theory]
    [InlineData("False\n2\n5\n", "Off", "High", "1680x 1050", 2)]
    [InlineData("True\r\n0\r\n0\r\n", "On", "Low", "768x 480", 0)]
    [InlineData(null, "On", "Very High", "1920x 1200", 3)]
    public void TheMenuStartShowsTheSavedOptionsOrTheGamesOwn(string options, string full, string quality, string size, int level)
    {
        if (options != null)
            File.WriteAllText("options.ild", options);
        Game.Full_screen = true;
        Game.Quality = 3;
        Game.Reso = 7;
        Item("options");
        Engine.Step(0);
        Assert.Equal(new[] { full, quality, size }, System.Array.ConvertAll(parts.labels, l => l.text));
        Assert.Equal(level, QualitySettings.GetQualityLevel());
        // Without a save file neither the continue panel nor the ild panel is shown.
        Assert.False(parts.cont.activeSelf || parts.ild.activeSelf);
    }

    [Fact]
    public void ContinueShowsOnlyWithASaveIldOnlyAfterTheEndAndItemsLightUpUnderTheMouse()
    {
        // An empty save file is enough; only its existence and The_end matter here.
        File.WriteAllText("save.ild", "");
        Game.The_end = true;
        main_menu_mouseover item = Item("credits");
        Engine.Step(0);
        Assert.True(parts.cont.activeSelf && parts.ild.activeSelf);

        Send(item, "OnMouseEnter");
        Assert.True(item.audio.isPlaying);
        Assert.Equal(Color.red, item.renderer.material.color);
        Send(item, "OnMouseExit");
        Assert.Equal(Color.white, item.renderer.material.color);
    }

    /// <summary>
    /// Left from the start quality gives 0, and five rights stop at 3, so quality is held to 0..3.
    /// Left on resolution gives 0, and nine rights stop at 7, so resolution is held to 0..7.
    /// </summary>
    [Fact]
    public void OptionsStayInTheirRangesApplyAndAreWrittenForTheNextStart()
    {
        main_menu_mouseover options = Item("options"), back = Item("back1");
        main_menu_mouseover[] arrows = { Item("qual_left"), Item("qual_right"), Item("res_left"), Item("res_right"), Item("full_screen_left") };
        Engine.Step(0);
        Click(options);
        Assert.True(parts.menu2.activeSelf && parts.camera.animation.IsPlaying("camera_anim_menu"));

        Click(arrows[0]);
        Assert.Equal(0, Game.Quality);
        for (int i = 0; i < 5; i++)
            Click(arrows[1]);
        Assert.Equal(3, Game.Quality);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.Equal("Very High", parts.labels[1].text);
        Click(arrows[0]);
        Assert.Equal("High", parts.labels[1].text);

        Click(arrows[2]);
        Assert.Equal(0, Game.Reso);
        for (int i = 0; i < 9; i++)
            Click(arrows[3]);
        Assert.Equal(7, Game.Reso);
        Assert.Equal("1920x 1200", parts.labels[2].text);
        Assert.Equal(1200, Screen.height);
        // Turning full screen on at index 7, then stepping down to index 6, gives 1920x1080 in
        // full screen.
        Click(arrows[4]);
        Assert.True(Screen.fullScreen);
        Assert.Equal("On", parts.labels[0].text);
        Click(arrows[2]);
        Assert.True(Screen.fullScreen && Screen.width == 1920 && Screen.height == 1080);

        Click(back);
        AnimationState clip = parts.camera.animation["camera_anim_menu"];
        // Back plays the same camera clip in reverse from its last frame and hides the options
        // panel.
        Assert.True(clip.speed == -1 && clip.time == clip.length && !parts.menu2.activeSelf);
        // The file holds full screen, quality and resolution index, one per line. Quality is 2
        // after the final left click from 3, and the index is 6.
        Assert.Equal(new[] { "True", "2", "6" }, File.ReadAllLines("options.ild"));
    }

    [Fact]
    public void CreditsShowWithTheCameraForwardBackHidesThemAndQuitAsksToQuit()
    {
        main_menu_mouseover credits = Item("credits"), back = Item("back2"), quit = Item("isquit");
        Engine.Step(0);
        // Credits plays its clip forward at speed 1, and back reverses it at -1 without quitting;
        // only the quit item sets quitRequested.
        Click(credits);
        Assert.True(parts.menu3.activeSelf && parts.camera.animation.IsPlaying("camera_anim_menu2"));
        Assert.Equal(1, parts.camera.animation["camera_anim_menu2"].speed);
        Click(back);
        Assert.False(parts.menu3.activeSelf);
        Assert.Equal(-1, parts.camera.animation["camera_anim_menu2"].speed);
        Assert.False(Application.quitRequested);
        Click(quit);
        Assert.True(Application.quitRequested);
    }
}
