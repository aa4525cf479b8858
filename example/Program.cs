using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Plays the first levels as the engine would: the intro slides, the main menu, New game, the
/// story slides, and the first level, where the game saves.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Application.LoadLevel("intro_credits");
        Print();
        Scenes.Slides("intro_credits", "intro1", "intro2");
        Scenes.NextLevel();
        Print();

        Scenes.MenuParts parts = new Scenes.MenuParts();
        main_menu_mouseover newGame = Scenes.MenuItem("new_game", parts);
        newGame.begin = true;
        // The menu takes clicks once the fade into it is over.
        Engine.Run(2);
        newGame.gameObject.SendMessage("OnMouseUp");
        Scenes.NextLevel();
        Print();

        Scenes.Slides("intro_history", "intro1", "intro2", "intro3");
        Scenes.NextLevel();
        Print();

        new GameObject("save").AddComponent<Save>();
        Engine.Step(1 / 60f);
        Console.WriteLine("save.ild: " + string.Join(" ", File.ReadAllLines("save.ild")));
    }

    private static void Print()
    {
        Console.WriteLine("level " + Application.loadedLevelName + " at " + Time.time.ToString("0.0") + " s");
    }
}
