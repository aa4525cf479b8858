/*
 * Checks pausing, the lantern, footsteps and body movement by building each object by hand and
 * wiring the components' public fields. Press and Input.SetAxis or SetButton feed input, and
 * Engine.Step or Run move time. Host resets the static Flashlight.turnedOn and Pause.invoke before
 * each test, so lantern and pause state never carry over. The player field is set by whichever
 * helper builds the player, and later asserts and trigger messages use it.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : Host
{
    /// <summary>
    /// Set by PlayerAndCamera, Steps or the body test, and passed as the collider in trigger
    /// messages.
    /// </summary>
    private CharacterController player;

    /// <summary>
    /// Both the player and the MainCamera-tagged camera get MouseLook, so the test can see pausing
    /// disable both look components.
    /// </summary>
    private void PlayerAndCamera()
    {
        player = Player();
        player.gameObject.AddComponent<MouseLook>();
        Make<MouseLook>("Main Camera", "MainCamera");
    }

    [Fact]
    public void EscapeAndPPauseAndResumeAndThePauseMenuContinuesOrLeaves()
    {
        // The cortina object is tagged before the first step, while the player and camera come
        // after it. The pause must therefore find them when the key is pressed.
        Pause pause = Make<Pause>();
        pause.menu = new GameObject("pause_menu");
        pause.menu.SetActive(false);
        GameObject cortina = new GameObject("cortina") { tag = "cortina" };
        Engine.Step(0);
        PlayerAndCamera();
        // Escape freezes time, shows the menu, frees the cursor and disables both MouseLooks and
        // the cortina; P undoes all of it.
        Press(KeyCode.Escape);
        MouseLook look = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MouseLook>();
        Assert.True(Time.timeScale == 0 && pause.menu.activeSelf && !Screen.lockCursor);
        Assert.False(player.GetComponent<MouseLook>().enabled || look.enabled || cortina.activeSelf);
        Press(KeyCode.P);
        Assert.True(Time.timeScale == 1 && !pause.menu.activeSelf && Screen.lockCursor);
        Assert.True(player.GetComponent<MouseLook>().enabled && look.enabled && cortina.activeSelf);

        // Resuming through the pause menu's conti item clears paused, so the next P pauses again
        // instead of resuming.
        Press(KeyCode.Escape);
        pause_menu_mouseover resume = Make<pause_menu_mouseover>();
        resume.conti = true;
        Send(resume, "OnMouseUp");
        Engine.Step(0);
        Assert.False(pause.paused);
        Press(KeyCode.P);
        // Leaving to the main menu must put timeScale back to 1, or the menu scene would load
        // frozen.
        pause_menu_mouseover exit = Make<pause_menu_mouseover>();
        exit.exit_to_main = true;
        exit.audio2 = exit.gameObject.AddComponent<AudioSource>();
        Send(exit, "OnMouseUp");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("main_menu", Scenes.NextLevel(3));
    }

    /// <summary>
    /// Both flicker components and the message text start disabled so tests can see the lantern
    /// turn them on. The toggle clip is one second long, so playing it in reverse starts at time 1.
    /// </summary>
    private Flashlight Lantern()
    {
        Flashlight lantern = Make<Flashlight>("lantern", "flashlight");
        lantern.gameObject.AddComponent<AudioSource>();
        lantern.gameObject.AddComponent<Animation>().AddClip(new AnimationClip { length = 1 }, "toggle_flashlight");
        lantern.flashlight = lantern.gameObject;
        lantern.lightSource = Make<flashflicker>("light1").light;
        lantern.lightSource2 = Make<flashflicker>("light2").light;
        lantern.lightSource.GetComponent<flashflicker>().enabled = lantern.lightSource2.GetComponent<flashflicker>().enabled = false;
        lantern.eyes_adapt = Make<Light>("eyes");
        lantern.audio2 = Make<AudioSource>("click");
        Make<GUIText>("guitext").enabled = false;
        Engine.Step(0);
        return lantern;
    }

    /// <summary>
    /// On, the toggle clip plays at 1.5 and the eye light narrows to range 5 at 0.2 intensity; off,
    /// it widens back to 7. Ten seconds on leaves 350 energy, and ten seconds off brings it to
    /// about 650.
    /// </summary>
    [Fact]
    public void FTogglesTheLanternWhichDrainsWhileOnAndRechargesToItsCapWhileOff()
    {
        Flashlight lantern = Lantern();
        Press(KeyCode.F);
        AnimationState clip = lantern.animation["toggle_flashlight"];
        Assert.True(Flashlight.turnedOn && Game.Lantern_on && lantern.lightSource.enabled && lantern.audio.isPlaying);
        Assert.True(clip.speed == 1.5f && lantern.eyes_adapt.range == 5 && lantern.eyes_adapt.intensity == 0.2f);
        Engine.Run(10);
        Assert.Equal(350, lantern.energy, 0);
        Press(KeyCode.F);
        Assert.True(!Flashlight.turnedOn && !Game.Lantern_on && !lantern.lightSource.enabled && clip.speed == -1 && clip.time == 1);
        Assert.Equal(7, lantern.eyes_adapt.range);
        Engine.Run(10);
        Assert.InRange(lantern.energy, 650, 651);

        // A darkness_attenuator light follows the lantern state: range 7 while off, 5 once F turns
        // it on.
        Light dark = Make<darkness_attenuator>().light;
        Engine.Step(0);
        Assert.Equal(7, dark.range);
        Press(KeyCode.F);
        Assert.Equal(5, dark.range);
    }

    /// <summary>
    /// At 29.9 energy the light flickers between 0.25 and 1 intensity. At 31 it still burns
    /// steadily at 4 after half a second. At 0.1 it goes out and shows the cool-off message.
    /// </summary>
    [Theory]
    [InlineData(29.9f, true, true)]
    [InlineData(31f, false, true)]
    [InlineData(0.1f, false, false)]
    public void UnderThirtyTheLightFlickersAndAtZeroItCoolsOffThenRecharges(float energy, bool flickers, bool lit)
    {
        Flashlight lantern = Lantern();
        lantern.energy = energy;
        Press(KeyCode.F);
        Engine.Run(0.5f);
        flashflicker flicker = lantern.lightSource.GetComponent<flashflicker>();
        Assert.Equal(flickers, flicker.enabled);
        if (lit)
            Assert.InRange(lantern.lightSource.intensity, flickers ? 0.25f : 4, flickers ? 1 : 4);
        Assert.Equal(lit, lantern.lightSource.enabled);
        Assert.Equal(!lit, GameObject.Find("guitext").GetComponent<GUIText>().enabled);
        if (lit)
            return;
        // The message hides after five seconds, and one more second leaves energy between 60 and
        // 80, so recharging starts only after the cool-off.
        Assert.Equal("I need to wait to let it cool it off...", GameObject.Find("guitext").GetComponent<GUIText>().text);
        Engine.Run(5);
        Assert.False(GameObject.Find("guitext").GetComponent<GUIText>().enabled);
        Engine.Run(1);
        Assert.InRange(lantern.energy, 60, 80);
    }

    /// <summary>
    /// A 0.05 s step in fear is enough to kill the light, and a second out of fear relights it. F
    /// pressed while in fear, or with almost no energy, leaves it off.
    /// </summary>
    [Fact]
    public void InFearTheLanternFlickersOffAndBackOn()
    {
        Flashlight lantern = Lantern();
        Press(KeyCode.F);
        Game.On_fear = true;
        Engine.Step(0.05f);
        Assert.False(lantern.lightSource.enabled);
        Game.On_fear = false;
        Engine.Run(1);
        Assert.True(lantern.lightSource.enabled);
        Game.On_fear = true;
        Engine.Step(0.05f);
        Press(KeyCode.F);
        Engine.Run(1);
        Assert.False(lantern.lightSource.enabled);
        lantern.energy = 0.1f;
        Press(KeyCode.F);
        Engine.Run(1);
        Assert.False(lantern.lightSource.enabled);
    }

    /// <summary>
    /// Each walk clip field gets one clip named after the field, so asserts can tell which floor
    /// played by the clip name.
    /// </summary>
    private Player_sounds Steps()
    {
        player = Player();
        player.gameObject.AddComponent<AudioSource>();
        Player_sounds steps = player.gameObject.AddComponent<Player_sounds>();
        string[] floors = { "carpet_walk", "wood_walk", "concrete_walk", "stairs_wood", "water_walk", "metal_walk" };
        // Field names must match Player_sounds exactly; GetField returns null for any other name,
        // and SetValue then throws.
        foreach (string floor in floors)
            typeof(Player_sounds).GetField(floor).SetValue(steps, new[] { new AudioClip { name = floor } });
        Engine.Step(0);
        return steps;
    }

    /// <summary>
    /// Running on wood or water steps every 0.5 s and on wood stairs every 0.6 s; walking on
    /// carpet, concrete or metal steps every 0.95 s.
    /// </summary>
    [Theory]
    [InlineData(typeof(floor_sounds_carpet), false, "carpet_walk", 0.95f)]
    [InlineData(typeof(floor_sounds_wood), true, "wood_walk", 0.5f)]
    [InlineData(typeof(floor_sounds_concrete), false, "concrete_walk", 0.95f)]
    [InlineData(typeof(floor_stairs_wood), true, "stairs_wood", 0.6f)]
    [InlineData(typeof(floor_sounds_water), true, "water_walk", 0.5f)]
    [InlineData(typeof(floor_sounds_metal), false, "metal_walk", 0.95f)]
    public void EachFloorPlaysItsStepsAtItsStepLengthWhileMoving(Type floor, bool running, string clip, float step)
    {
        Player_sounds steps = Steps();
        Send(new GameObject("floor").AddComponent(floor), "OnTriggerEnter", player);
        Game.Is_running = running;
        Engine.Step(0);
        Assert.False(steps.audio.isPlaying);
        player.velocity = new Vector3(1, 0, 0);
        Engine.Step(0.1f);
        Assert.Equal(clip, steps.audio.clip.name);
        Assert.Equal(step, steps.audioStepLength);
        // After pausing the audio, no step may sound until the step length has passed, and one
        // must sound within 0.15 s after it.
        steps.audio.Pause();
        Engine.Run(step - 0.1f, 0.05f);
        Assert.False(steps.audio.isPlaying);
        Engine.Run(0.15f, 0.05f);
        Assert.True(steps.audio.isPlaying);
    }

    [Fact]
    public void TheSewersStartOnConcreteAndNaturalSoundsStopInFear()
    {
        // The scene name is set before the first step, and the sewers scene starts on floor type
        // 3.
        Game.Name_scene = "sewers";
        Player_sounds steps = Steps();
        Assert.Equal(3, Player_sounds.floor_type);

        Player_natural_sounds natural = steps.gameObject.AddComponent<Player_natural_sounds>();
        natural.sounds = new[] { new AudioClip { name = "breath" } };
        // Standing still, a breath plays within 100 s. Once in fear, no new sound starts after the
        // pause.
        player.velocity = new Vector3(0, 0, 0);
        Engine.Run(100, 1);
        Assert.Equal("breath", steps.audio.clip.name);
        Game.On_fear = true;
        Engine.Run(100, 1);
        steps.audio.Pause();
        Engine.Run(200, 1);
        Assert.False(steps.audio.isPlaying);
    }

    [Fact]
    public void TheBodyBobsCrouchesClimbsRustlesAndLocksTheCursor()
    {
        player = Player();
        headbobber head = Make<headbobber>("head");
        player_crouch crouch = player.gameObject.AddComponent<player_crouch>();
        player.transform.position = new Vector3(0, 1, 0);
        // While walking, the head's local x and y always sum to 4 while x moves away from 2.
        Input.SetAxis("Vertical", 1);
        Engine.Run(0.2f);
        Assert.NotEqual(2, head.transform.localPosition.x);
        Assert.Equal(4, head.transform.localPosition.x + head.transform.localPosition.y, 4);
        Input.SetAxis("Vertical", 0);
        // Holding Crouch brings the head to (2, 2, 0) and the controller to height 0.6 at y 0.3,
        // and releasing it restores height 2.
        Input.SetButton("Crouch", true);
        Engine.Run(3);
        Assert.Equal(new Vector3(2, 2, 0), head.transform.localPosition);
        Assert.Equal(0.6f, player.height, 2);
        Assert.Equal(0.3f, player.transform.position.y, 2);
        Input.SetButton("Crouch", false);
        Engine.Run(3);
        Assert.Equal(2, player.height, 2);

        isClimbing stairs = Make<isClimbing>();
        Send(stairs, "OnTriggerEnter", player);
        Assert.True(Game.Onstairs);
        Send(stairs, "OnTriggerExit", player);
        Assert.False(Game.Onstairs);
        cloth_sound cloth = Make<AudioSource>("cloth").gameObject.AddComponent<cloth_sound>();
        Send(cloth, "OnTriggerEnter", player);
        Assert.True(cloth.audio.isPlaying);

        // resize_text must draw its texture over the whole 1280x720 screen in white.
        Make<lock_mouse>();
        resize_text text = Make<resize_text>();
        text.text = new Texture2D();
        Engine.Step(0);
        Assert.True(Screen.lockCursor);
        Assert.Contains((new Rect(0, 0, 1280, 720), (Texture)text.text, Color.white), GUI.drawn);
    }
}
