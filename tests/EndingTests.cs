/*
 * Plays the game's ending scripts through the test host: the door trigger and the four-wheel
 * combination lock, the gramophone and two timed room helpers, then the ending with the revolver,
 * the suicide choice and the credits, and the branch where the player ends alone. Each test fills
 * the script fields a scene would hold. It delivers trigger messages with Send and keys with
 * Press, Input.Press or Keys, advances time with Engine.Step and Engine.Run, and reads Game flags,
 * objects and the scene that Scenes.NextLevel reports.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class EndingTests : Host
{
    private readonly CharacterController player;

    public EndingTests()
    {
        player = Player();
        Engine.Step(0);
    }

    /// <summary>
    /// Builds a lock on an object named lock that carries an AudioSource, with four wheels and the
    /// clips click and unlock, so tests can count one-shots by clip name.
    /// </summary>
    private static control_lock Lock()
    {
        control_lock wheels = Make<AudioSource>("lock").gameObject.AddComponent<control_lock>();
        wheels.wheel = new[] { Make<Transform>("w1"), Make<Transform>("w2"), Make<Transform>("w3"), Make<Transform>("w4") };
        wheels.audio1 = new AudioClip { name = "click" };
        wheels.audio2 = new AudioClip { name = "unlock" };
        Engine.Step(0);
        return wheels;
    }

    /// <summary>
    /// Parses each character as a KeyCode name, so W presses KeyCode.W; a character that names no
    /// KeyCode makes Enum.Parse throw.
    /// </summary>
    private static void Keys(string keys)
    {
        foreach (char key in keys)
            Press((KeyCode)System.Enum.Parse(typeof(KeyCode), key.ToString()));
    }

    [Fact]
    public void ETakesThePlayerToTheLockWhere5271OpensTheAtticDoorOnce()
    {
        collider_lock door = Make<collider_lock>();
        // Standing in the trigger without E leaves Door_lock unset; only with E pressed does the
        // second Send set it and lead to the lock scene.
        Send(door, "OnTriggerStay", player);
        Assert.False(Game.Door_lock);
        Input.Press(KeyCode.E);
        Send(door, "OnTriggerStay", player);
        Assert.True(Game.Door_lock);
        Assert.Equal("lock", Scenes.NextLevel());

        control_lock wheels = Lock();
        AudioSource sound = wheels.audio;
        Quaternion before = wheels.wheel[0].rotation;
        // The four W and three S give the seven clicks, while the three D only move to the next
        // wheel. Wheel 1 starts at 2 and wheel 4 at 3, as the next test shows, so WWW makes wheel
        // 1 5 and the final SS makes wheel 4 1, the ends of 5271.
        Keys("WWWDSDWDSS");
        Assert.NotEqual(before, wheels.wheel[0].rotation);
        Assert.Equal(7, sound.oneShots.FindAll(c => c.name == "click").Count);
        Assert.True(Game.Door_attic_open);
        Assert.Equal("ildefonse", Scenes.NextLevel());
        Assert.Single(sound.oneShots.FindAll(c => c.name == "unlock"));
    }

    [Fact]
    public void TheWheelsStopAtTheEndsWrapTheirNumbersAndEscapeLeavesClosed()
    {
        control_lock wheels = Lock();
        // Two A cannot go below wheel 1, and five D stop at wheel 4: 1, 2, 3, 4, 4.
        Keys("AADDDDD");
        Assert.Equal(4, wheels.current_wheel);
        // From 3, three S give 2, 1 and then 8, so below 1 the number wraps to 8, and W wraps 8
        // back to 1.
        Keys("SSS");
        Assert.Equal(8, wheels.current_number_wheel4);
        Keys("W");
        Assert.Equal(1, wheels.current_number_wheel4);
        // Five A return to wheel 1, and eight W, one full turn of 1 to 8, bring it back to its
        // starting 2.
        Keys("AAAAAWWWWWWWW");
        Assert.Equal(1, wheels.current_wheel);
        Assert.Equal(2, wheels.current_number_wheel1);
        Keys("S");
        Assert.Equal(1, wheels.current_number_wheel1);
        Keys("S");
        Assert.Equal(8, wheels.current_number_wheel1);
        // Escape clears On_fear and keeps the attic door shut, and it returns to the same
        // ildefonse scene that a solved lock leads to.
        Game.On_fear = true;
        Press(KeyCode.Escape);
        Assert.False(Game.On_fear || Game.Door_attic_open);
        Assert.Equal("ildefonse", Scenes.NextLevel());
    }

    [Fact]
    public void TheGramophonePlaysAndStopsWithTheThirdKeyOnlyAndTheRoomsHelpersSwitchOff()
    {
        activate_gramophone gramophone = Make<AudioSource>("gramophone").gameObject.AddComponent<activate_gramophone>();
        gramophone.guitext = Make<GUIText>();
        gramophone.guitext.enabled = false;
        gramophone.gramophone = new GameObject("music");
        gramophone.gramophone.SetActive(false);
        Input.Press(KeyCode.E);
        Send(gramophone, "OnTriggerStay", player);
        Assert.False(gramophone.guitext.enabled || gramophone.gramophone.activeSelf);

        // With Key3 the first E shows the prompt and activates the music object; the second E
        // deactivates that object while the gramophone's own AudioSource starts.
        Game.Key3 = true;
        Input.Press(KeyCode.E);
        Send(gramophone, "OnTriggerStay", player);
        Assert.True(gramophone.guitext.enabled && gramophone.gramophone.activeSelf);
        Assert.Equal("Press 'E' to play/stop.", gramophone.guitext.text);
        Assert.Equal(-288, gramophone.guitext.pixelOffset.y);
        Input.Press(KeyCode.E);
        Send(gramophone, "OnTriggerStay", player);
        Assert.True(!gramophone.gramophone.activeSelf && gramophone.audio.isPlaying);
        Send(gramophone, "OnTriggerExit", player);
        Assert.False(gramophone.guitext.enabled);

        // These two helpers act on time alone: by 60 s the voice is off and the scream on, and 1.1
        // s later the scream is off.
        activate_desactivate voice = Make<activate_desactivate>();
        desativate_scream scream = Make<desativate_scream>();
        Engine.Run(60);
        Assert.True(scream.gameObject.activeSelf && !voice.gameObject.activeSelf);
        Engine.Run(1.1f);
        Assert.False(scream.gameObject.activeSelf);
    }

    /// <summary>
    /// Starts the ending from a fear of 10 with a lantern tagged flashlight present; the 4 s
    /// wake-up clip is what the 4.1 s run below waits out.
    /// </summary>
    private static End_Script Ending()
    {
        Game.Fear_factor = 10;
        new GameObject("lantern") { tag = "flashlight" };
        End_Script end = Make<End_Script>();
        end.wake_up_player = Engine.Prefab("wake_up_player");
        end.wake_up_player.AddComponent<Animation>().AddClip(new AnimationClip { length = 4 }, "wake_up");
        end.player = Engine.Prefab("Player");
        end.player.tag = "Player";
        Engine.Step(0);
        return end;
    }

    [Fact]
    public void WithTheRevolverTheEndingGoesToTheChoiceAndEThroughTheCreditsBackToTheMenu()
    {
        End_Script end = Ending();
        Assert.True(Game.The_end && Game.Fear_factor == 100);
        Assert.NotNull(GameObject.Find("wake_up_player(Clone)"));
        Assert.Null(GameObject.FindGameObjectWithTag("flashlight"));
        Engine.Run(4.1f);
        Assert.Null(GameObject.Find("wake_up_player(Clone)"));
        Assert.NotNull(GameObject.Find("Player(Clone)"));

        pickup_revolver pickup = Make<AudioSource>("box").gameObject.AddComponent<pickup_revolver>();
        pickup.guitext = Make<GUIText>();
        pickup.revolver = new GameObject("revolver");
        Engine.Step(0);
        Input.Press(KeyCode.E);
        Send(pickup, "OnTriggerStay", player);
        Assert.True(Game.Pickup_revolver && !pickup.revolver.activeSelf && pickup.audio.isPlaying);
        Assert.Equal("Press 'E' to pickup the revolver.", pickup.guitext.text);
        Send(pickup, "OnTriggerExit", player);
        // Leaving hides the prompt and destroys the pickup; a pickup made after Pickup_revolver is
        // set hides its revolver and destroys itself on its first step.
        Assert.True(!pickup.guitext.enabled && pickup == null);
        pickup_revolver later = Make<pickup_revolver>();
        later.revolver = new GameObject("revolver2");
        Engine.Step(0);
        Assert.True(!later.revolver.activeSelf && later == null);
        // Taking the revolver leads to suicide at 34 to 36 s, while the next test, without it,
        // reaches alone at 30 to 32 s.
        Assert.Equal("suicide", Scenes.NextLevel());
        Assert.InRange(Time.time, 34, 36);

        suicide_control choice = Make<AudioSource>("choice").gameObject.AddComponent<suicide_control>();
        choice.guitext = Make<GUIText>();
        choice.audio1 = new AudioClip { name = "shot" };
        choice.suicide = Make<Animation>("man").gameObject;
        foreach (string clip in new[] { "suicide", "hold", "kill" })
            choice.suicide.animation.AddClip(new AnimationClip { length = 2 }, clip);
        Engine.Step(0);
        Press(KeyCode.E);
        Assert.True(choice.suicide.animation.IsPlaying("suicide"));
        Engine.Run(4);
        Assert.Equal("Press 'E' to choose.", choice.guitext.text);
        Press(KeyCode.E);
        Assert.True(choice.suicide.animation.IsPlaying("kill"));
        Assert.Equal("shot", choice.audio.oneShots[0].name);
        Assert.Equal("final_credits", Scenes.NextLevel());

        Make<Animation>("credits").AddClip(new AnimationClip { length = 20 }, "credits");
        GameObject.Find("credits").AddComponent<end_credits>();
        Assert.Equal("main_menu", Scenes.NextLevel());
        Scenes.MenuParts parts = new Scenes.MenuParts();
        Scenes.MenuItem("new_game", parts);
        Engine.Step(0);
        Assert.True(parts.ild.activeSelf);
    }

    [Fact]
    public void AloneAfterThirtySecondsOrWhenNoChoiceIsMadeThenTheFinalCredits()
    {
        Ending();
        Assert.Equal("alone", Scenes.NextLevel());
        Assert.InRange(Time.time, 30, 32);

        alone_control alone = Make<alone_control>();
        alone.suicide = Make<Animation>("man").gameObject;
        alone.suicide.animation.AddClip(new AnimationClip(), "alone");
        alone.cam_suicide = new GameObject("cam");
        alone.dramatic_cam = new GameObject("dramatic");
        alone.dramatic_cam.SetActive(false);
        Engine.Step(0);
        Assert.Equal(0.3f, alone.suicide.animation["alone"].speed);
        Engine.Run(5.1f);
        Assert.True(!alone.cam_suicide.activeSelf && alone.dramatic_cam.activeSelf);
        Assert.Equal("final_credits", Scenes.NextLevel());

        // If E is never pressed in the choice scene, it ends in alone at 60 to 61 s rather than in
        // the credits.
        suicide_control choice = Make<suicide_control>();
        choice.guitext = Make<GUIText>();
        choice.suicide = Make<Animation>("man2").gameObject;
        choice.suicide.animation.AddClip(new AnimationClip { length = 2 }, "suicide");
        choice.suicide.animation.AddClip(new AnimationClip(), "hold");
        Assert.Equal("alone", Scenes.NextLevel());
        Assert.InRange(Time.time, 60, 61);
    }
}
