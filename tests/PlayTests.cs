/*
 * Exercises play in level one: aim cursors and prompts, doors, the torch and batteries, the
 * triggers that swap the light script, flicker, walking, stamina, step sounds and the camera walk
 * clip. Many scripts share state through static fields (available flags, name_hit_raycast,
 * GameProgress and config values), so each test sets these first. Static fields in C# outlive a
 * single test. Several tests set a script's static name and availability directly, so that Use
 * acts on that object without aiming at it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AimAndUseTests : GameTest
{
    [Fact]
    public void AimingWithinReachGivesAccessCursorAndPrompt()
    {
        Level1();
        // With the default facing, the shelf torch is within reach, so its flag, hit name, red
        // cursor and English prompt are all set.
        Assert.True(flashlightUp.available_flashlightUp);
        Assert.Equal("Torch on the shelf", flashlightUp.name_hit_raycast);
        var aim = One<handler_objects>();
        Assert.True(aim.redTarget.enabled);
        Assert.True(Shows("Enter 'E'"));
        Language.thisLanguage = "Ru";
        // A change to thisLanguage shows in the prompt after the next frame.
        Frame();
        Assert.True(Shows("Нажмите 'E'"));
        Turn(270);
        // At 270 degrees the battery is aimed at instead; it gets the blue cursor and the red one
        // turns off.
        Assert.True(battery.available_battery && aim.blueTarget.enabled && !aim.redTarget.enabled);
        aim.dist = 1;
        Frame();
        // Cutting the reach to 1 puts the battery out of range, which clears its flag, the blue
        // cursor and the prompt.
        Assert.False(battery.available_battery || aim.blueTarget.enabled || Shows("Нажмите 'E'"));
    }

    [Fact]
    public void GeneratorGatesTheMechanismAndTheSwitches()
    {
        Level1();
        var target = One<flashlightUp>().gameObject;
        // The same aimed object is retagged for both generator states: as "mechanism" it is usable
        // only with the generator on, and as "t_one" only with it off.
        foreach (var generator in new[] { false, true })
        {
            Events.eventScene2Generator = generator;
            target.tag = "mechanism";
            Frame();
            Assert.Equal(generator, ValveControl.available_v);
            target.tag = "t_one";
            Frame();
            Assert.Equal(!generator, SwitchOne.available_g1);
        }
    }
}

public class DoorTests : GameTest
{
    [Fact]
    public void UseOpensThenClosesTheAimedDoor()
    {
        Level1(90);
        var door = One<Door>();
        Press("Use");
        Assert.Equal(new[] { door.sound_open }, door.audio.played);
        Assert.True(Playing(door.gameObject, door.anim_open));
        // After 1.1 seconds the second Use closes the door, and the close sound is the last one
        // played.
        Run(1.1f);
        Press("Use");
        Assert.Equal(door.sound_close, door.audio.played.Last());
        Assert.True(Playing(door.gameObject, door.anim_close));
    }

    [Fact]
    public void LockedDoorShowsItsMessageForThreeSeconds()
    {
        Level1(180);
        Press("Use");
        Assert.True(Shows("The door is locked"));
        Assert.Single(One<DoorLocked>().audio.played);
        // Running 2.9 and then 0.2 seconds places the end of the message between 2.9 and 3.1
        // seconds.
        Run(2.9f);
        Assert.True(Shows("The door is locked"));
        Run(0.2f);
        Assert.False(Shows("The door is locked"));
    }

    [Fact]
    public void TuckSoundsAfterOneSecondAndTheDoorGoesAfterFive()
    {
        Events.eventScene2Tuck = false;
        var door = Scripted<DoorBreack>();
        DoorBreack.name_hit_raycast = door.name;
        DoorBreack.available_tuck = true;
        Press("Use");
        Assert.True(Shows("The door is locked"));
        // The tuck sound and the event flag both wait exactly one second after Use.
        Run(0.9f);
        Assert.Empty(door.audio.played);
        Run(0.1f);
        Assert.True(Events.eventScene2Tuck);
        Assert.Equal(door.soundTuck, door.audio.played.Single());
        Run(4);
        // Four seconds later, five in all, the door object is destroyed, so Unity's equality
        // treats it as false.
        Assert.False(door);
    }

    [Fact]
    public void GirlsDoorShowsOnceThenStepPointsPlayInTurn()
    {
        // All three statics are cleared so the door message and the step order start fresh.
        StepGirl.onClickDoor = StepGirl.p1 = StepGirl.p2 = false;
        var girlDoor = Scripted<StepGirl>();
        StepGirl.name_hit_raycast = girlDoor.name;
        StepGirl.available_doorB = true;
        var first = Scripted<StepPoint>();
        var second = Scripted<SPointTwo>();
        Enter(first);
        // Entering the first point before the girl's door is used does nothing.
        Assert.False(first.door.animation.isPlaying);
        Press("Use");
        Assert.True(Shows("The door is locked"));
        Run(3.1f);
        Press("Use");
        // After the three-second message the door ignores further Use: no new message and still
        // only one sound.
        Assert.False(Shows("The door is locked"));
        Assert.Single(girlDoor.audio.played);
        Enter(second);
        // Entering the second point before the first has played does not set p2.
        Assert.False(StepGirl.p2);
        Enter(first);
        Enter(first);
        Assert.True(Playing(first.door, first.anim) && Playing(first.girl, first.animG));
        // Entering the first point twice starts both animations but plays the door sound once.
        Assert.Single(first.door.audio.played);
        Enter(second);
        // The second point plays the girl's animation and sets p2 only after the first point has
        // run.
        Assert.True(Playing(second.girl, second.animGirl) && StepGirl.p2);
    }

    [Fact]
    public void DoorClosePlaysOnEntry()
    {
        var trigger = Scripted<DoorClose>();
        Enter(trigger);
        Assert.True(Playing(trigger.@object, trigger._amination));
        Assert.Equal(trigger.sound, trigger.source.played.Single());
    }
}

public class TorchTests : GameTest
{
    static Torch Reset(int batteries, float charge)
    {
        // Clears the light state and sets the battery count and charge before fetching the single
        // Torch.
        Torch.lightOn = false;
        GameProgress.num_battery = batteries;
        GameProgress.charge = charge;
        return One<Torch>();
    }

    [Fact]
    public void PickedUpTorchLightsAfterADelayAndDrains()
    {
        config.Up_spot = false;
        Level1();
        var torch = Reset(1, 1);
        Press("Torch");
        Run(0.1f);
        // With Up_spot false, the Torch key does not light anything.
        Assert.False(torch.torch.enabled);
        Press("Use");
        Assert.True(config.Up_spot);
        Press("Torch");
        Assert.False(torch.torch.enabled);
        // After pickup, the light comes on within 0.05 seconds of the key press.
        Run(0.05f);
        Assert.True(torch.torch.enabled);
        Run(3);
        // Three lit seconds take the charge from 1 to 0.99, roughly 0.0033 per second.
        Assert.Equal(0.99f, GameProgress.charge, 3);
    }

    [Fact]
    public void BatteryPickupAddsOneUpToTen()
    {
        Level1(270);
        Reset(10, 1);
        Press("Use");
        // At ten batteries the pickup changes nothing and the battery stays, so the second Use at
        // nine can take it; the count becomes 10 and the object is gone after a frame.
        Assert.Equal(10, GameProgress.num_battery);
        GameProgress.num_battery = 9;
        Press("Use");
        Frame();
        Assert.Equal(10, GameProgress.num_battery);
        Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(battery)));
    }

    [Fact]
    public void BatteryButtonRefillsAfterTwoSecondsButNotAtFullCharge()
    {
        config.Up_spot = true;
        Level1();
        var torch = Reset(2, 1);
        Press("battery");
        Run(2.1f);
        // At full charge the battery key spends nothing, even after 2.1 seconds.
        Assert.Equal(2, GameProgress.num_battery);
        GameProgress.charge = 0.1f;
        Frame();
        // At charge 0.1 the HUD shows the count and the B hint.
        Assert.True(Shows("Батарейки: 2") && Shows("Enter B"));
        Press("battery");
        Run(1);
        Press("Torch");
        Run(0.9f);
        // The charge holds at 0.1 for 1.9 seconds after the battery key, with the Torch key
        // pressed partway through.
        Assert.Equal(0.1f, GameProgress.charge, 2);
        Run(0.1f);
        Assert.Equal(1, GameProgress.num_battery);
        // At the two-second mark one battery has been used and the charge is back to 1.
        Assert.Equal(1, GameProgress.charge, 2);
        Run(2.1f);
        // No further battery is used, and the torch pressed during the refill is now lit.
        Assert.True(GameProgress.num_battery == 1 && torch.torch.enabled);
    }

    [Fact]
    public void StartLAndPlayerMoveThePlayerAndSwitchToTorch2()
    {
        var level = Level1();
        var spot = One<Torch>().gameObject;
        var torch2 = spot.AddComponent<Torch2>();
        (torch2.torch, torch2.audioSource) = (spot.GetComponent<Light>(), spot.audio);
        torch2.enabled = false;
        GameProgress.startLevel2 = player.backLevel = false;
        var mover = Scripted<player>();
        mover.play = level;
        mover.spot = spot;
        mover.x = 7;
        Frame();
        Enter(Scripted<startL>());
        Frame();
        // The player object's x becomes 7, the mover's x, one frame after startL is entered.
        Assert.Equal(7, level.transform.position.x);
        // The spot then runs Torch2 instead of Torch and the flash object is hidden, while
        // backLevel stays false.
        Assert.True(torch2.enabled && !One<Torch>().enabled && !mover.flash.active);
        Assert.False(player.backLevel);
        (Torch2.lightOn, GameProgress.num_battery, GameProgress.charge) = (false, 2, 0.1f);
        Press("battery");
        Run(1);
        Press("Torch");
        Run(3.2f);
        // Under Torch2 the refill still spends one battery and leaves the light on after 4.2
        // seconds.
        Assert.True(GameProgress.num_battery == 1 && torch2.torch.enabled);
    }

    [Fact]
    public void ScrBoyAndScrGirlSwitchTheSpotToLightbulb()
    {
        Level1();
        GameProgress.charge = 0.5f;
        var spot = One<Torch>().gameObject;
        spot.AddComponent<Lightbulb>().enabled = false;
        var boy = Scripted<scrBoy>();
        boy.spot = spot;
        Frame();
        // Before the trigger, the spot's intensity matches the 0.5 charge; inside it, the
        // intensity is 1, Torch is disabled and the boy's sound plays.
        Assert.Equal(0.5f, spot.GetComponent<Light>().intensity);
        Enter(boy);
        Frame();
        Assert.Equal(1f, spot.GetComponent<Light>().intensity);
        Assert.True(boy.source.isPlaying && !spot.GetComponent<Torch>().enabled);
        Exit(boy);
        // Leaving stops the sound and keeps Lightbulb disabled.
        Assert.False(boy.source.isPlaying || spot.GetComponent<Lightbulb>().enabled);
        scrGirl.lightsOn = false;
        var girl = Scripted<scrGirl>();
        girl.spot = spot;
        Enter(girl);
        // scrGirl's trigger enables Lightbulb and sets the static lightsOn.
        Assert.True(spot.GetComponent<Lightbulb>().enabled && scrGirl.lightsOn);
    }

    [Fact]
    public void FlickerVariesTheLightOnlyWhenIIsAboveZero()
    {
        var flicker = Scripted<Flicker>();
        var light = flicker.gameObject.AddComponent<Light>();
        Run(0.5f);
        // With i at 0 the intensity stays at 1 for half a second.
        Assert.Equal(1f, light.intensity);
        flicker.i = 2;
        var seen = Enumerable.Range(0, 30).Select(_ => { Frame(); return light.intensity; }).ToList();
        // Over 30 frames with i at 2, at least one frame dips below 0.9 and none rises above 1.
        Assert.True(seen.Min() < 0.9f && seen.Max() <= 1);
    }
}

public class WalkingTests : GameTest
{
    [Fact]
    public void WalkingRunningAndStaminaAndFootsteps()
    {
        Player_move.speed = 1;
        Player_move.runSpeed = 3;
        OnMine.tEnter = Fatigue.run = false;
        var player = Level1();
        var bar = One<Fatigue>().fatigue;
        Input.SetAxis("Vertical", 1);
        Run(1);
        // One second of walking at speed 1 moves about one unit along z and plays a wood footstep.
        Assert.Equal(1, player.transform.position.z, 1);
        Assert.Contains(player.GetComponent<Footsteps>().FootStepsWood[0], player.audio.played);
        Input.Press("Run");
        Run(1);
        // A second of running at runSpeed 3 adds about 3 units, reaching 3.9 to 4, and by its end
        // runSpeed has drained to 2.9 and the bar is under 1000.
        Assert.InRange(player.transform.position.z, 3.9f, 4);
        Assert.Equal(2.9f, Player_move.runSpeed, 2);
        Assert.True(bar.pixelInset.width < 1000);
        Input.Release("Run");
        Run(1);
        Assert.True(Player_move.runSpeed > 2.9f && !Fatigue.run);
        // After release, runSpeed climbs back above 2.9, the run flag clears and the bar refills
        // to at least the 1024 width.
        Assert.True(bar.pixelInset.width >= 1024);
    }

    [Fact]
    public void StaminaDrainsAndRefillsAtAnUnlistedWidth()
    {
        Screen.SetResolution(1366, 768, true);
        Player_move.runSpeed = 3;
        OnMine.tEnter = Fatigue.run = false;
        Level1();
        var bar = One<Fatigue>().fatigue;
        Input.SetAxis("Vertical", 1);
        Input.Press("Run");
        Run(1);
        // At a width of 1366 the bar still drains to 1250 to 1300 in one second and refills to the
        // full 1366.
        Assert.InRange(bar.pixelInset.width, 1250, 1300);
        Input.Release("Run");
        Run(1);
        Assert.True(bar.pixelInset.width >= 1366);
    }

    [Fact]
    public void MineSlowsThePlayerAndStopsRunning()
    {
        Player_move.speed = 1;
        Player_move.runSpeed = 3;
        var player = Level1();
        var mine = Scripted<OnMine>();
        Enter(mine);
        Input.SetAxis("Vertical", 1);
        Input.Press("Run");
        Run(1);
        // On the mine the player covers only 0.7 units in a second despite Run, and runSpeed is
        // not drained.
        Assert.Equal(0.7f, player.transform.position.z, 1);
        Assert.Equal(3, Player_move.runSpeed);
        Exit(mine);
        Assert.Equal(1, Player_move.speed);
    }

    [Fact]
    public void StepsFollowTheSurfaceUnderThePlayer()
    {
        var player = Level1();
        ((Collider)UnityEngine.Object.FindObjectsOfType(typeof(Collider)).Single(c => ((Collider)c).CompareTag("Wood"))).gameObject.tag = "Stone";
        Input.SetAxis("Horizontal", 1);
        Run(0.1f);
        Assert.Equal("step stone", player.audio.played.Last().name);
    }

    [Fact]
    public void CameraControllerPlaysItsWalkClip()
    {
        var player = Level1();
        var walk = Scripted<Camera_Controller>();
        walk.controller = player.GetComponent<CharacterController>();
        Frame();
        Assert.False(walk.animation.isPlaying);
        Input.SetAxis("Vertical", 1);
        Frame();
        // The walk clip is idle without input and plays once vertical input moves the controller.
        Assert.True(Playing(walk.gameObject, walk.Anim_Go));
    }
}
