using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine, a new game state and its own working directory.
/// </summary>
public abstract class Host : IDisposable
{
    private readonly string dir = Directory.CreateTempSubdirectory("game").FullName;
    private readonly string home = Directory.GetCurrentDirectory();

    protected Host()
    {
        Engine.Reset();
        NewGameState();
        fear_factor.en = 0;
        Pause.invoke = false;
        Flashlight.turnedOn = false;
        Directory.SetCurrentDirectory(dir);
    }

    /// <summary>
    /// Drops the game's state, as quitting the game does.
    /// </summary>
    protected static void NewGameState()
    {
        typeof(MySingleton).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
    }

    protected static MySingleton Game { get { return MySingleton.Instance; } }

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
        Directory.SetCurrentDirectory(home);
        Directory.Delete(dir, true);
    }

    protected static T Make<T>(string name = null, string tag = "Untagged") where T : Component
    {
        GameObject go = new GameObject(name ?? typeof(T).Name);
        go.tag = tag;
        return go.AddComponent<T>();
    }

    protected static CharacterController Player()
    {
        return Make<CharacterController>("Player", "Player");
    }

    protected static void Send(Component target, string message, object value = null)
    {
        target.gameObject.SendMessage(message, value);
    }

    /// <summary>
    /// Clicks New game on the next frame and plays the story into stairs.
    /// </summary>
    protected static void NewGame()
    {
        main_menu_mouseover item = Scenes.MenuItem("new_game", new Scenes.MenuParts());
        item.begin = true;
        Engine.Step(1 / 60f);
        Send(item, "OnMouseUp");
        Assert.Equal("intro_history", Scenes.NextLevel());
        Scenes.Slides("intro_history", "a", "b", "c");
        Assert.Equal("stairs", Scenes.NextLevel());
    }

    protected static void Press(KeyCode key)
    {
        Input.Press(key);
        Engine.Step(1 / 60f);
    }
}
