using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Host
{
    [Fact]
    public void NewGameDeletesTheSaveResetsProgressAndPlaysTheStoryIntoStairs()
    {
        File.WriteAllText("save.ild", "sewers");
        Game.Key3 = true;
        Game.Fear_factor = 12;
        main_menu_mouseover item = Scenes.MenuItem("new_game", new Scenes.MenuParts());
        item.begin = true;
        Engine.Step(1 / 60f);
        Send(item, "OnMouseUp");

        Assert.False(File.Exists("save.ild"));
        Assert.False(Game.Key3);
        Assert.Equal(100, Game.Fear_factor);
        Assert.Equal("intro_history", Scenes.NextLevel());
        Scenes.Slides("intro_history", "a", "b", "c");
        Assert.Equal("stairs", Scenes.NextLevel());
        Assert.InRange(Time.time, 43, 46);
    }
}
