/*
 * Checks one-off scene events by building each script's objects, sending it trigger messages and
 * advancing time: the sewer get-up, the sewer light groups, the smoke door, the no-run zone, the
 * lantern lost on the stairs and the second-floor hint.
 */
using UnityEngine;
using Xunit;

public class EventTests : Host
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void TheGetUpInTheSewersPlaysTheFirstTimeOnly(bool fallenBefore)
    {
        // Both runs hide the player on the first step. Only when Fall_in_sewers starts unset does
        // the lift_up clip play and, after the 4.3 s run, do the player, the hat in hand and the
        // fall sound come on. Either way the flag ends set and the script, hat and get-up object
        // are destroyed.
        Game.Fall_in_sewers = fallenBefore;
        lift_up_player lift = Make<lift_up_player>();
        lift.player = new GameObject("Player");
        lift.liftup_player = Make<Animation>("liftup").gameObject;
        lift.liftup_player.animation.AddClip(new AnimationClip { length = 2 }, "lift_up");
        lift.hat = new GameObject("hat");
        lift.hat_hand = new GameObject("hat_hand");
        lift.sound_fall = new GameObject("sound_fall");
        Engine.Step(0);
        Assert.False(lift.player.activeSelf);
        Assert.Equal(!fallenBefore, lift.liftup_player != null && lift.liftup_player.animation.IsPlaying("lift_up"));
        Engine.Run(4.3f);
        Assert.True(Game.Fall_in_sewers && lift == null && lift.hat == null && lift.liftup_player == null);
        Assert.Equal(!fallenBefore, lift.player.activeSelf && lift.hat_hand.activeSelf && lift.sound_fall.activeSelf);
    }

    [Fact]
    public void SewerLightsSwapOnEachPassAndComeBackAsLeft()
    {
        CharacterController player = Player();
        lights_sewers_manager lights = Make<lights_sewers_manager>();
        lights.group1 = new GameObject("group1");
        lights.group2 = new GameObject("group2");
        lights.group2.SetActive(false);
        Engine.Step(0);
        Send(lights, "OnTriggerEnter", player);
        Assert.True(!lights.group1.active && lights.group2.active && Game.Lights2);
        // That makes three passes in all, an odd count, so the reloaded manager, though both its
        // groups start active, must show group2 alone as the last pass left it.
        Send(lights, "OnTriggerEnter", player);
        Send(lights, "OnTriggerEnter", player);

        lights_sewers_manager reloaded = Make<lights_sewers_manager>();
        reloaded.group1 = new GameObject("group1");
        reloaded.group2 = new GameObject("group2");
        Engine.Step(0);
        Assert.True(!reloaded.group1.active && reloaded.group2.active);
    }

    [Fact]
    public void SmokeNoRunZoneFallingLanternAndHintPlayTheirEvents()
    {
        CharacterController player = Player();
        smoke_sound_fall smoke = Make<AudioSource>("smoke").gameObject.AddComponent<smoke_sound_fall>();
        smoke.door = new GameObject("door");
        smoke.sparks = new GameObject("sparks");
        smoke.sparks.SetActive(false);
        Send(smoke, "OnTriggerEnter", player);
        Assert.True(!smoke.door.activeSelf && smoke.sparks.activeSelf && smoke.audio.isPlaying);

        not_run_zone zone = Make<not_run_zone>();
        Send(zone, "OnTriggerStay", player);
        Assert.Equal("dummy", Game.Name_scene);
        Send(zone, "OnTriggerExit", player);
        Assert.Equal("sewers", Game.Name_scene);

        GameObject lantern = Make<Animation>("lantern", "flashlight").gameObject;
        lantern.animation.AddClip(new AnimationClip { length = 1 }, "toggle_flashlight");
        desactivate_lantern stairs = Make<desactivate_lantern>();
        stairs.flashlight_floor = new GameObject("floor_lantern");
        stairs.flashlight_floor.SetActive(false);
        stairs.flashlight_floor.AddComponent<fall_lantern>();
        hint_2ndfloor hint = Make<hint_2ndfloor>();
        hint.guitext = Make<GUIText>();
        hint.guitext.enabled = false;
        Engine.Step(0);
        Send(stairs, "OnTriggerEnter", player);
        // The stairs turn the flashlight off, set its toggle clip's speed to -1, hide the lantern
        // and show the floor lantern, which is gone after the 3.1 s run.
        Assert.True(Game.Onstairs && !Flashlight.turnedOn && !lantern.activeSelf && stairs.flashlight_floor.activeSelf);
        Assert.Equal(-1, lantern.animation["toggle_flashlight"].speed);
        Send(stairs, "OnTriggerExit", player);
        Assert.True(!Game.Onstairs && stairs == null);
        Engine.Run(3.1f);
        Assert.True(stairs.flashlight_floor == null);

        // With the 3.1 s before, 597 s bring the clock to about 600 s, by when the hint shows; it
        // hides and destroys itself within 5.1 s more.
        Engine.Run(597);
        Assert.True(hint.guitext.enabled);
        Assert.Equal("I should probably check the other floors...", hint.guitext.text);
        Engine.Run(5.1f);
        Assert.True(!hint.guitext.enabled && hint == null);
    }
}
