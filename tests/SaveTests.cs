/*
 * Checks that Save writes save.ild and that the menu's continue item reads it back into a fresh
 * MySingleton before loading the saved scene. It also checks the loading screen that shows each
 * scene's picture and sound. SaveHere places a save object and steps once, and the save object is
 * gone afterwards. Continue builds a continue item, steps once and then clicks it. NewGameState is
 * called between saving and continuing, so every restored value can only come from the file.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : Host
{
    private static void SaveHere()
    {
        new GameObject("save").AddComponent<Save>();
        Engine.Step(0);
    }

    private static main_menu_mouseover Continue()
    {
        main_menu_mouseover item = Scenes.MenuItem("continue", new Scenes.MenuParts());
        item.conti = true;
        Engine.Step(0);
        Send(item, "OnMouseUp");
        return item;
    }

    /// <summary>
    /// Flags get true, false, true in a repeating pattern (i % 3 != 1), so any swapped or shifted
    /// line shows up as a wrong value.
    /// </summary>
    [Fact]
    public void ContinueRestoresEveryFlagSaveWroteAndLoadsTheSavedScene()
    {
        string[] flags = { "Lantern_on", "Sewers", "Key1", "Key2", "Key3", "Key4", "Onstairs", "Been_in_2nd_floor", "Been_in_sewers", "Door_already_fall", "On_Stairs", "Door_lock", "Door_attic_open", "Ild_third_floor", "Maid_first_floor" };
        for (int i = 0; i < flags.Length; i++)
            typeof(MySingleton).GetField(flags[i]).SetValue(Game, i % 3 != 1);
        Game.Name_scene = "sewers";
        Game.Is_running = Game.Panic = true;
        Game.Fear_factor = 40;
        SaveHere();
        string[] lines = File.ReadAllLines("save.ild");
        Assert.Equal(19, lines.Length);
        NewGameState();
        Game.Fall_in_sewers = true;

        Continue();
        for (int i = 0; i < flags.Length; i++)
            Assert.Equal(i % 3 != 1, typeof(MySingleton).GetField(flags[i]).GetValue(Game));
        // Running, panic and the fall flag are not restored, and fear is reset to 100 whatever was
        // saved.
        Assert.False(Game.Is_running || Game.Panic || Game.Fall_in_sewers);
        Assert.True(Game.Was_loading);
        Assert.Equal(100, Game.Fear_factor);
        Assert.Equal("sewers", Scenes.NextLevel());
        Assert.Equal("sewers", Game.Name_scene);

        // Saving right after a continue writes the same lines, clears Was_loading and removes the
        // save object.
        SaveHere();
        Assert.Equal(lines, File.ReadAllLines("save.ild"));
        Assert.False(Game.Was_loading || GameObject.Find("save") != null);
        Game.Key1 = false;
        SaveHere();
        Assert.Equal("False", File.ReadAllLines("save.ild")[3]);
    }

    /// <summary>
    /// A Null scene continues into stairs; a three-line file loads nothing and prints the read
    /// error.
    /// </summary>
    [Theory]
    [InlineData("Null\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\nFalse\r\n100\r\nFalse\r\nFalse\r\n", "stairs")]
    [InlineData("attic\nTrue\nTrue\n", "")]
    public void ANullSceneContinuesIntoStairsAndAShortFileLoadsNothing(string save, string level)
    {
        File.WriteAllText("save.ild", save);
        // Console output is captured to find the error message and put back before the asserts.
        TextWriter console = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        main_menu_mouseover item = Continue();
        System.Console.SetOut(console);
        Assert.Equal(level, Scenes.NextLevel(3));
        Assert.Equal(level == "", output.ToString().Contains("The file could not be read:"));
        if (level == "")
        {
            // Starting a new game after the failed read still lets a later save write the file.
            item.conti = false;
            item.begin = true;
            Send(item, "OnMouseUp");
            Scenes.NextLevel();
            SaveHere();
            Assert.True(File.Exists("save.ild"));
        }
    }

    /// <summary>
    /// The lock scene shows the first of texts and plays the door sound; attic and sewers use their
    /// own picture and sound. The scene loads between 4 and 4.2 seconds in.
    /// </summary>
    [Theory]
    [InlineData("attic", "attic", "climb")]
    [InlineData("sewers", "sewers", "wood")]
    [InlineData("lock", "text", "door")]
    public void TheLoadingScreenShowsThePictureAndSoundOfTheSceneThenLoadsIt(string scene, string picture, string sound)
    {
        Game.Name_scene = scene;
        fade_loading loading = Make<GUITexture>("loading").gameObject.AddComponent<fade_loading>();
        loading.gameObject.AddComponent<AudioSource>();
        loading.attic = new Texture2D { name = "attic" };
        loading.sewers = new Texture2D { name = "sewers" };
        loading.texts = new[] { new Texture2D { name = "text" } };
        loading.climb_stairs = new AudioClip { name = "climb" };
        loading.break_wood = new AudioClip { name = "wood" };
        loading.open_door = new AudioClip { name = "door" };
        Engine.Step(0);
        Assert.Equal(picture, loading.guiTexture.texture.name);
        Assert.Equal(sound, loading.audio.clip.name);
        Assert.True(loading.audio.isPlaying);
        Assert.Equal(scene, Scenes.NextLevel());
        Assert.InRange(Time.time, 4, 4.2f);
    }

    [Fact]
    public void StairsSendsOneLoadToStairsAndIsCleared()
    {
        // Stairs overrides the saved scene name, sends one load to stairs and is cleared.
        Game.Name_scene = "sewers";
        Game.Stairs = true;
        fade_loading loading = Make<GUITexture>("loading").gameObject.AddComponent<fade_loading>();
        loading.gameObject.AddComponent<AudioSource>();
        Engine.Step(0);
        Assert.Equal("stairs", Scenes.NextLevel());
        Assert.False(Game.Stairs);
    }
}
