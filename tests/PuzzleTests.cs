/*
 * Tests the level's puzzles and hazards: the water valve, the generator switches and valve
 * mechanism, the cupboard, the mine and finish, the light and sound sequence after the generator,
 * and two death sequences. Most tests set a script's static name_hit_raycast and available flag,
 * press Use, and check animations, single sounds, event and config flags and destroyed objects.
 * Box gives the falling box's player a disabled grayscale effect and both look rigs a MouseLook,
 * runs a frame and enters the trigger; both quick-time tests start from it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ValveAndGeneratorTests : GameTest
{
    [Fact]
    public void ValvePlaysRemovesTheRagShowsTheLeakOnce()
    {
        Events.eventScene2valve = false;
        var valve = Scripted<WaterGo>();
        var pipes = Scripted<WaterValveAnimation>();
        WaterGo.name_hit_raycast = valve.name;
        WaterGo.available_water = true;
        Frame();
        Assert.False(valve.LeakEffect.active);
        Press("Use");
        Press("Use");
        // Two Uses still give one leak, one spray and a single sound, and the rag border is
        // destroyed.
        Assert.True(Events.eventScene2valve && valve.LeakEffect.active && valve.SprayEffect.active && !valve.border);
        Assert.True(Playing(valve.valve, valve.Animation) && Playing(valve.water, valve.WaterClip));
        Assert.Equal(valve.sound, valve.source.played.Single());
        Assert.True(Playing(pipes.water, pipes.Animation));
    }

    [Fact]
    public void MechanismNeedsTheHandleThenOpens()
    {
        config.Up_valve = false;
        Events.eventScene2Generator = false;
        var mechanism = Scripted<ValveControl>();
        var border = mechanism.border.AddComponent<MeshRenderer>();
        mechanism.go1.active = mechanism.go2.active = false;
        ValveControl.name_hit_raycast = mechanism.name;
        ValveControl.available_v = true;
        Frame();
        // Without the generator the border is hidden and Use shows the sValve message; turning the
        // generator on shows the border the next frame.
        Assert.False(border.enabled);
        Press("Use");
        Assert.True(Shows(Language.sValve));
        Events.eventScene2Generator = true;
        Frame();
        Assert.True(border.enabled);
        var handle = Scripted<ValveUp>();
        ValveUp.name_hit_raycast = handle.name;
        ValveUp.available_valveBreak = true;
        Press("Use");
        // Taking the handle sets Up_valve and destroys it; the next Use opens the mechanism,
        // activating go1 and go2 and destroying the border.
        Assert.True(config.Up_valve && !handle);
        Press("Use");
        Assert.True(mechanism.go1.active && mechanism.go2.active && !mechanism.border);
    }

    [Fact]
    public void SwitchThreeStartsTheGeneratorAndTheMechanismOpensUp()
    {
        (config.t_one, config.t_two, config.t_three, config.t_four) = (true, true, false, true);
        Events.eventScene2Generator = false;
        Level1();
        var one = Scripted<SwitchOne>();
        var three = Scripted<SwitchThree>();
        foreach (var (toggle, tag, x, z) in new (Component, string, float, float)[] { (one, "t_one", 0, 1), (three, "t_three", 1, 0) })
        {
            toggle.gameObject.tag = tag;
            toggle.gameObject.AddComponent<Collider>();
            // Switch one sits straight ahead at z 1 and switch three to the side at x 1, both at
            // height 0.8.
            toggle.transform.position = new Vector3(x, 0.8f, z);
        }
        Frame();
        Press("Use");
        // The first Use turns t_one off, and neither this Use nor the next starts the generator.
        Assert.False(config.t_one || Events.eventScene2Generator);
        Press("Use");
        Assert.False(Events.eventScene2Generator);
        Turn(90);
        Press("Use");
        // Only switching three on, aimed at 90 degrees, starts the generator and plays its clip.
        Assert.True(config.t_three && Events.eventScene2Generator);
        Assert.True(Playing(three.tumb, three.OnClip));
        Assert.False(SwitchThree.available_g3);
        three.gameObject.tag = "mechanism";
        Frame();
        // With the generator running, switch three is no longer available, and retagged as
        // "mechanism" it makes the valve usable.
        Assert.True(ValveControl.available_v);
    }

    [Fact]
    public void CupboardOpensOnlyWhileAimedAndOnlyOnce()
    {
        Level1();
        var cup = Scripted<cupboard>();
        cup.gameObject.tag = "cup";
        cup.gameObject.AddComponent<Collider>();
        cup.transform.position = new Vector3(0, 0.8f, 1);
        Frame();
        Assert.True(cupboard.available_cup);
        Turn(135);
        Press("Use");
        // Although available_cup was set while aimed, a Use after turning to 135 degrees does
        // nothing.
        Assert.False(cupboard.one || cup.@object.animation.isPlaying);
        Turn(0);
        Press("Use");
        Assert.True(cupboard.one && Playing(cup.@object, cup._animation));
        Run(1.1f);
        Press("Use");
        // A Use after 1.1 seconds plays no second sound.
        Assert.Single(cup.audio.played);
    }

    [Fact]
    public void MineAndFinishPlayWhenUsed()
    {
        var mine = Scripted<Mine>();
        var finish = Scripted<Fnish>();
        finish.finishLight.enabled = false;
        (Mine.name_hit_raycast, Mine.available_Mine) = (mine.name, true);
        (Fnish.name_hit_raycast, Fnish.available_finish) = (finish.name, true);
        // Both scripts have their flags set, so one Use triggers the mine and the finish together.
        Press("Use");
        Assert.True(Playing(mine.player, mine.anima));
        Assert.True(Playing(finish.door, finish.clip) && finish.finishLight.enabled);
        Assert.Equal(finish.finishSound, finish.finishSource.played.Single());
    }

    [Fact]
    public void AfterTheGeneratorLightsAndSoundRunToFlickerDone()
    {
        Events.eventScene2Generator = true;
        onFlickerG.flickerDone = false;
        config.Up_spot = true;
        var room = Scripted<onFlickerG>();
        room.spot.AddComponent<Light>();
        room.spot.AddComponent<Flicker>().enabled = false;
        var zone = Scripted<SoundZone>();
        var fade = Scripted<Dissipation>();
        fade.lights = Enumerable.Range(0, 3).Select(i => new GameObject("lamp " + i).AddComponent<Light>()).ToArray();
        foreach (var lamp in fade.lights) lamp.gameObject.AddComponent<Flicker>().enabled = false;
        fade.lights[2].gameObject.AddComponent<Torch>().torch = fade.lights[2];
        Frame();
        Enter(room);
        Enter(zone, zone.collider);
        Frame();
        // Entering the room and the zone (through its own collider) turns on the spot's flicker
        // and the zone sound.
        Assert.True(room.spot.GetComponent<Flicker>().enabled && zone.source.isPlaying);
        Run(5.1f);
        // After 5.1 seconds the spot's light is off.
        Assert.False(room.spot.GetComponent<Light>().enabled);
        Enter(fade);
        Enter(fade);
        Run(1.1f);
        Assert.All(fade.lights, l => Assert.False(l.enabled));
        // Entering twice still plays the ambient clip once, and all three lamps are off after 1.1
        // seconds.
        Assert.Equal(fade.ambientClip, fade.audio.played.Single());
        Run(10);
        // Ten seconds later flickerDone is set, the lamp with a Torch is lit again and the zone
        // sound has stopped.
        Assert.True(onFlickerG.flickerDone && fade.lights[2].enabled && !zone.source.isPlaying);
        Run(3);
        // Three more seconds destroy both the fade and room objects and leave the spot lit.
        Assert.False(fade || room);
        Assert.True(room.spot.GetComponent<Light>().enabled);
    }
}

public class DeathAndQuickTimeTests : GameTest
{
    static BoxFall Box()
    {
        var box = Scripted<BoxFall>();
        box.Player.AddComponent<GrayscaleEffect>().enabled = false;
        box.lookRig.AddComponent<MouseLook>();
        box.lookRigSecondary.AddComponent<MouseLook>();
        Frame();
        Enter(box);
        return box;
    }

    [Fact]
    public void UseInTimeDropsTheBoxAndGivesBackTimeAndMouseLook()
    {
        var box = Box();
        Assert.Equal(0.1f, Time.timeScale);
        // Entering the box slows time to 0.1 and disables the look rig.
        Assert.False(box.lookRig.GetComponent<MouseLook>().enabled);
        Run(2.5f);
        Press("Use");
        Assert.True(Playing(box.box, box.anim));
        Assert.Equal(box.fall, box.source.played.Single());
        Assert.Equal(1, Time.timeScale);
        Assert.True(box.lookRig.GetComponent<MouseLook>().enabled && box.lookRigSecondary.GetComponent<MouseLook>().enabled);
        // A Use at 2.5 seconds drops the box, restores time and both look rigs, and destroys the
        // box object.
        Assert.False(box);
    }

    [Fact]
    public void MissingItGreysToTheEndMenuWhoseNewGameAsksForLevelFour()
    {
        var box = Box();
        Run(2.7f);
        Assert.True(box.GUIborder.enabled);
        Run(0.1f);
        // The border is shown at 2.7 seconds and gone by 2.8, when the grayscale turns on.
        Assert.False(box.GUIborder.enabled);
        Assert.True(box.Player.GetComponent<GrayscaleEffect>().enabled);
        Run(6.2f);
        Press("Use");
        // After 6.2 more seconds Use no longer saves the player, time is frozen at 0, and New game
        // requests level 4 with time back at 1.
        Assert.True(box && Time.timeScale == 0);
        Click("New game");
        Assert.Equal((4, 1f), (Application.requestedLevel, Time.timeScale));
    }

    [Fact]
    public void GoingThirtyFromTheTargetGreysToTheMenuWhoseNewGameAsksForLevelTwo()
    {
        var kill = Scripted<killPlayer>();
        kill.Player.AddComponent<GrayscaleEffect>().enabled = false;
        kill.PlayerRig.AddComponent<MouseLook>();
        kill.PlayerHead.AddComponent<MouseLook>();
        kill.target.transform.position = new Vector3(0, 0, 29.9f);
        Run(0.5f);
        Assert.Equal(1, Time.timeScale);
        kill.target.transform.position = new Vector3(0, 0, 30);
        Frame();
        // At 29.9 units along z time runs normally; at 30 it slows to 0.1, the grayscale turns on
        // and the look rig is disabled.
        Assert.Equal(0.1f, Time.timeScale);
        Assert.True(kill.Player.GetComponent<GrayscaleEffect>().enabled && !kill.PlayerRig.GetComponent<MouseLook>().enabled);
        Run(6.1f);
        Assert.Equal((0f, -0.6f), (Time.timeScale, kill.Player.GetComponent<GrayscaleEffect>().rampOffset));
        // After 6.1 seconds time is 0, the ramp offset is -0.6 and both sounds are off; New game
        // then requests level 2 with time at 1.
        Assert.False(kill.AudioSource.isPlaying || kill.depoSound.audio.enabled);
        Click("New game");
        Assert.Equal((2, 1f), (Application.requestedLevel, Time.timeScale));
    }
}
