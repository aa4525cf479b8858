/*
 * Checks the fear meter, fear_factor.en, which the asserts find mirrored in Game.Fear_factor and
 * fear_factor_copy_s, and the scripts that move it or answer it: scares, the fear zone, Ildefonse
 * following the player, fainting, dying and waking. The constructor gives every test a player
 * standing at (3, 1, 4), turned 90 degrees about y. It also gives a meter wired to that player, to
 * sound objects and to an inactive dead body, so the faint and wake tests can check that this pose
 * is carried over.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FearTests : Host
{
    private readonly CharacterController player;
    private readonly fear_factor meter;

    public FearTests()
    {
        player = Player();
        meter = Make<fear_factor>("fear");
        meter.heart_beat = new GameObject("heart_beat");
        meter.breathing = new GameObject("breathing");
        meter.fall_sound = new GameObject("fall_sound");
        meter.fall_sound.SetActive(false);
        meter.player = player.gameObject;
        meter.player_alive = player.gameObject;
        meter.player_dead = Clip<dead_or_not>("player_dead", "dead", 2).gameObject;
        meter.player_dead.SetActive(false);
        player.transform.position = new Vector3(3, 1, 4);
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
    }

    /// <summary>
    /// Makes a T on its own object and gives that object an Animation with one clip of the given
    /// length, so timed waits can be checked against it.
    /// </summary>
    private static T Clip<T>(string name, string clip, float length) where T : Component
    {
        T script = Make<T>(name);
        script.gameObject.AddComponent<Animation>().AddClip(new AnimationClip { length = length }, clip);
        return script;
    }

    [Fact]
    public void AScareLowersTheMeterOnceAndItRecoversOutOfFear()
    {
        jumpscare_fear scare = Make<jumpscare_fear>();
        Engine.Step(0.5f);
        // The second Send does not scare again. After a second, en is about 18 to three decimals
        // in the meter, Game and the copy alike, and 30 s later it is back to 100.
        Send(scare, "OnTriggerEnter", player);
        Send(scare, "OnTriggerEnter", player);
        Engine.Step(1);

        Assert.Equal(18, fear_factor.en, 3);
        Assert.Equal(18, Game.Fear_factor, 3);
        Assert.Equal(18, fear_factor.fear_factor_copy_s, 3);
        Assert.False(meter.heart_beat.activeSelf);
        Engine.Step(30);
        Assert.Equal(100, fear_factor.en);
    }

    [Fact]
    public void InAFearZoneTheMeterFallsToZeroWithHeartBeatAndStopsThere()
    {
        generate_fear zone = Make<generate_fear>();
        Engine.Step(0);
        // Staying in the zone for 10 s takes en from 100 to 70, 3 per second, with the heart beat
        // and breathing on. After leaving, one second brings it back up by 3 to 73 and stops the
        // heart beat.
        Send(zone, "OnTriggerStay", player);
        Engine.Step(10);
        Assert.True(meter.heart_beat.activeSelf && meter.breathing.activeSelf);
        Assert.Equal(70, fear_factor.en, 3);
        Send(zone, "OnTriggerExit", player);
        Engine.Step(1);
        Assert.False(meter.heart_beat.activeSelf);
        Assert.Equal(73, fear_factor.en, 3);
    }

    [Fact]
    public void EachScareLowersTheMeterByItsAmountAndShowsItsObjects()
    {
        Engine.Step(0);
        activate_ildefonse ildefonse = Make<activate_ildefonse>();
        ildefonse.ildefonse = new GameObject("ild");
        ildefonse.block = new GameObject("block");
        ildefonse.evil = new GameObject("evil");
        ildefonse.evil.AddComponent<AudioSource>();
        ildefonse.ildefonse.SetActive(false);
        // The Ildefonse trigger drops en from 100 to 30 at once, shows him, starts the evil sound
        // and destroys itself.
        Send(ildefonse, "OnTriggerEnter", player);
        Assert.Equal(30, fear_factor.en);
        Assert.True(ildefonse.ildefonse.activeSelf && ildefonse.evil.audio.isPlaying);
        Assert.True(ildefonse == null);

        activate_ild_3rdfloor third = Make<activate_ild_3rdfloor>();
        third.ildefonse = new GameObject("ild3");
        Send(third, "OnTriggerEnter", player);
        // A second third-floor trigger shares the same Ildefonse, and the trigger found by name is
        // sent to as well; together they take en from 30 to -25.
        Make<activate_ild_3rdfloor>().ildefonse = third.ildefonse;
        Send(GameObject.Find("activate_ild_3rdfloor").GetComponent<activate_ild_3rdfloor>(), "OnTriggerEnter", player);
        Assert.Equal(-25, fear_factor.en);

        fear_factor.en = 100;
        activate_maid maid = Make<activate_maid>("activate_maid2");
        maid.maid = new GameObject("maid");
        maid.maid.SetActive(false);
        maid.scream = new GameObject("scream");
        maid.scream.AddComponent<AudioSource>();
        maid.spawnpoint2 = new GameObject("spawn").transform;
        maid.spawnpoint2.position = new Vector3(1, 2, 3);
        // Two entries into the maid trigger change nothing at once. The scare lands only after 1.1
        // s, taking en from 100 to 40 once, and puts the maid at the spawn point.
        Send(maid, "OnTriggerEnter", player);
        Send(maid, "OnTriggerEnter", player);
        Assert.Equal(100, fear_factor.en);
        Engine.Step(1.1f);
        Assert.Equal(40, fear_factor.en);
        Assert.Equal(new Vector3(1, 2, 3), maid.maid.transform.position);
        Assert.True(maid.maid.activeSelf && maid.scream.audio.isPlaying);

        // With the meter disabled, 35 s of random sounds bring en from 40 to 20.
        meter.enabled = false;
        random_sounds sounds = Make<random_sounds>();
        sounds.gameObject.AddComponent<AudioSource>();
        sounds.sounds = new[] { new AudioClip { name = "prissy" } };
        Engine.Step(0);
        Engine.Step(35);
        Assert.Equal(20, fear_factor.en);
    }

    [Fact]
    public void TheMaidOfTheAbandonedRoomScaresOnceWithTheKeyAndAnotherTriggerHidesHer()
    {
        abandoned_room room = Make<abandoned_room>();
        room.music = new GameObject("music");
        room.music.SetActive(false);
        room.movement = Clip<Transform>("movement", "maid_floor_walk", 2).gameObject;
        room.maid = Clip<Transform>("maid", "idle", 1).gameObject;
        Engine.Step(0);
        // Without Key3 the room does nothing. With it, two stays scare once, 100 to 30, and start
        // the walk, and the music comes on a step later.
        Send(room, "OnTriggerStay", player);
        Assert.Equal(100, fear_factor.en);
        Assert.False(room.music.activeSelf);

        Game.Key3 = true;
        Send(room, "OnTriggerStay", player);
        Send(room, "OnTriggerStay", player);
        Assert.Equal(30, fear_factor.en);
        Assert.True(room.movement.animation.IsPlaying("maid_floor_walk"));
        Engine.Step(0);
        Assert.True(room.music.activeSelf);
        // 3.5 s outlasts the 2 s walk clip, and the idle starts; 3 s more hide the walk and
        // destroy the room script.
        Engine.Step(3.5f);
        Assert.True(room.maid.animation.IsPlaying("idle"));
        Engine.Step(3);
        Assert.False(room.movement.activeSelf);
        Assert.True(room == null);

        desactivate_maid hide = Make<desactivate_maid>();
        hide.maid = room.maid;
        Send(hide, "OnTriggerEnter", player);
        Assert.False(room.maid.activeSelf);
    }

    [Fact]
    public void IldefonseWalksToThePlayerIdlesNearAndGivesUpBelowFearTwenty()
    {
        follow_player_ild ild = Make<follow_player_ild>();
        ild.gameObject.AddComponent<AudioSource>().Play();
        ild.gameObject.AddComponent<NavMeshAgent>();
        ild.ild = new GameObject("ildefonse");
        ild.ild.AddComponent<Animation>().AddClip(new AnimationClip(), "walk");
        ild.ild.animation.AddClip(new AnimationClip(), "idle");
        ild.mov = new GameObject("mov");
        Engine.Step(0);
        Assert.Equal(player.transform.position, ild.GetComponent<NavMeshAgent>().destination);
        Assert.True(ild.ild.animation.IsPlaying("walk"));

        // At (3, 1, 3), 1 from the player, Ildefonse idles and his sound stops; at (9, 1, 9),
        // about 7.8 away, the sound plays again.
        ild.transform.position = new Vector3(3, 1, 3);
        Engine.Step(0);
        Assert.True(ild.ild.animation.IsPlaying("idle") && !ild.audio.isPlaying);
        ild.transform.position = new Vector3(9, 1, 9);
        Engine.Step(0);
        Assert.True(ild.audio.isPlaying);

        Game.On_fear = true;
        // Below 20, with On_fear set, he gives up: On_fear clears, and both he and mov are
        // destroyed.
        fear_factor.en = 19;
        Engine.Step(0);
        Assert.False(Game.On_fear);
        Assert.True(ild == null && ild.mov == null);
    }

    /// <summary>
    /// Sets up the wake-up with a 3 s clip and a default spawn at (7, 0, 7), which the death test
    /// sees used after a new game.
    /// </summary>
    private static void Wake()
    {
        wake_up_player wake = Make<wake_up_player>();
        wake.spirit = new GameObject("spirit");
        wake.player = Engine.Prefab("Player");
        wake.gm = Engine.Prefab("wake_up_player");
        wake.gm.AddComponent<Animation>().AddClip(new AnimationClip { length = 3 }, "wake_up");
        wake.default_spawnpoint = new GameObject("spawn").transform;
        wake.default_spawnpoint.position = new Vector3(7, 0, 7);
        Engine.Step(0);
    }

    [Fact]
    public void AtZeroThePlayerFaintsAndWakesInTheSameSceneWhereTheyStood()
    {
        Game.Name_scene = "stairs";
        Game.On_fear = true;
        Engine.Step(0);
        Engine.Run(34);
        Assert.True(Game.Faint && meter.fall_sound.activeSelf && !player.gameObject.activeSelf);
        Assert.Equal(player.transform.position, meter.player_dead.transform.position);
        Assert.Equal("faint", Scenes.NextLevel());

        // The faint scene's fade returns to stairs, the scene named before the faint.
        Make<GUITexture>("faint").gameObject.AddComponent<fade_faint_dead>();
        Assert.Equal("stairs", Scenes.NextLevel());
        Wake();
        GameObject body = GameObject.Find("wake_up_player(Clone)");
        // The wake-up body stands at y 0.2, and the faint is cleared with fear back at 100. Once
        // the 3 s clip is over, the body is gone and the Player clone takes the position and
        // rotation the player had before fainting.
        Assert.Equal(0.2f, body.transform.position.y, 3);
        Assert.False(Game.Faint);
        Assert.Equal(100, Game.Fear_factor);
        Engine.Run(3.1f);
        Assert.True(body == null);
        Transform woken = GameObject.Find("Player(Clone)").transform;
        Assert.Equal(new Vector3(3, 1, 4), woken.position);
        Assert.Equal(Quaternion.Euler(0, 90, 0), woken.rotation);
    }

    [Fact]
    public void AScareBelowZeroKillsThePlayerDeletesTheSaveAndEndsInTheMainMenu()
    {
        File.WriteAllText("save.ild", "stairs");
        Engine.Step(0);
        // With en below zero the player dies: the save file is deleted, and the dead scene's fade
        // leads to the main menu.
        fear_factor.en = -10;
        Engine.Step(0);
        Assert.Equal("dead", Scenes.NextLevel());
        Assert.False(File.Exists("save.ild"));
        Make<GUITexture>("dead").gameObject.AddComponent<fade_faint_dead>();
        Assert.Equal("main_menu", Scenes.NextLevel());

        // The menu takes clicks once the fade into it is over.
        Engine.Step(1.1f);
        NewGame();
        // After a new game no wake-up body is made, and the player appears at the default spawn.
        Wake();
        Assert.Null(GameObject.Find("wake_up_player(Clone)"));
        Assert.Equal(new Vector3(7, 0, 7), GameObject.Find("Player(Clone)").transform.position);
    }

    /// <summary>
    /// Zero faints in stairs and keeps the save, and a value below zero dies and deletes it. In
    /// attic even zero goes to final and deletes the save.
    /// </summary>
    [Theory]
    [InlineData("stairs", 0f, "faint", true)]
    [InlineData("stairs", -0.5f, "dead", false)]
    [InlineData("attic", 0f, "final", false)]
    public void TheFallPartsFaintFromDeathByTheSignOfTheMeter(string scene, float fear, string next, bool saveKept)
    {
        File.WriteAllText("save.ild", scene);
        Game.Name_scene = scene;
        Game.Fear_factor = fear;
        Clip<dead_or_not>("player_dead", "dead", 2);
        Assert.Equal(next, Scenes.NextLevel());
        Assert.Equal(saveKept, File.Exists("save.ild"));
    }
}
