/*
 * These tests drive the game's event scripts through the stub engine. Each test builds the script
 * with Scripted, often runs a frame first, then fires its trigger with Enter or Exit. It advances
 * simulated time with Run and checks lights, sounds, animations, positions and destruction just
 * before and just after each expected moment. GameTest does not reset static game flags such as
 * GameProgress.firstLevel2, Events.eventScene2tp, config.Up_spot and UnderWater.isUW, so several
 * tests set the one they depend on before building the script.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests for event scripts that switch lights, flicker lamps or move figures in the dark.
/// </summary>
public class LightEventTests : GameTest
{
    /// <summary>
    /// Adds a Light to owner and, when asked, a Flicker or Lightbulb that starts disabled, so a
    /// test can see the event script turn it on.
    /// </summary>
    static Light Lamp(GameObject owner, params System.Type[] scripts)
    {
        var lamp = owner.AddComponent<Light>();
        if (scripts.Contains(typeof(Flicker))) owner.AddComponent<Flicker>().enabled = false;
        if (scripts.Contains(typeof(Lightbulb))) owner.AddComponent<Lightbulb>().enabled = false;
        return lamp;
    }

    [Fact]
    public void OnFlickerFlickersThenGoesDarkThenRelights()
    {
        var scene = Scripted<onFlicker>();
        var lamp = Lamp(scene.spot, typeof(Flicker));
        Enter(scene);
        // Times below are running totals since the entry: at 5 s the Flicker value i must lie
        // between 0.8 and 0.9.
        Run(5);
        Assert.InRange(lamp.GetComponent<Flicker>().i, 0.8f, 0.9f);
        // At 10.1 s the lamp is off, config.Up_spot is cleared and the scene's AudioSource plays;
        // at 16.1 s both are back, and by 22.1 s the Flicker is switched off.
        Run(5.1f);
        Assert.False(lamp.enabled || config.Up_spot);
        Assert.True(scene.audio.isPlaying);
        Run(6);
        Assert.True(lamp.enabled && config.Up_spot);
        Run(6);
        Assert.False(lamp.GetComponent<Flicker>().enabled);
    }

    [Fact]
    public void TrolShowsNotesFlickersThenPlaysAndRecolours()
    {
        var scene = Scripted<trol>();
        Lamp(scene.t.gameObject, typeof(Flicker));
        // The frame before the entry has the script hide its notes, so the check sees them hidden
        // beforehand.
        Frame();
        Assert.False(scene.note.active);
        Enter(scene);
        Assert.True(scene.note.active && scene.note2.active && scene.t.GetComponent<Flicker>().enabled);
        // At 1.05 s, just past one second, the animation and sound have started and the light's
        // blue matches colour c; by 6.05 s the script is destroyed.
        Run(1.05f);
        Assert.True(Playing(scene.animTrigger, scene.anim) && scene.source.isPlaying);
        Assert.Equal(scene.c.b, scene.t.color.b);
        Run(5);
        Assert.False(scene);
    }

    [Fact]
    public void RainGFlashesLightningAfterThreeSecondsThenMovesTheGirl()
    {
        // The static flag is set before the script is built.
        GameProgress.firstLevel2 = true;
        var scene = Scripted<rainG>();
        scene.x = 5;
        Frame();
        Enter(scene);
        // Lightning is due at 3 s: it is off at 2.9 s, on with its sound at 3.1 s, and off again
        // at 4.1 s, when the girl stands at x and exactly one sound has played.
        Run(2.9f);
        Assert.False(scene.molniy.enabled);
        Run(0.2f);
        Assert.True(scene.molniy.enabled && scene.source.isPlaying);
        Run(1);
        Assert.False(scene.molniy.enabled);
        Assert.Equal(scene.sound, scene.source.played.Single());
        Assert.Equal(5, scene.dev.transform.position.x);
    }

    [Fact]
    public void BoyLightsTheBulbThenMovesTheMonsterTenSecondsLater()
    {
        var scene = Scripted<boy>();
        Lamp(scene.point.gameObject, typeof(Lightbulb));
        (scene.x, scene.x1) = (2, 4);
        Enter(scene);
        Assert.True(scene.point.GetComponent<Lightbulb>().enabled && scene.source.isPlaying);
        // At 9.9 s the monster is still at x with the bulb on; at 10.1 s it is at x1 with the bulb
        // off.
        Run(9.9f);
        Assert.Equal(2, scene.monstr.transform.position.x);
        Assert.True(scene.point.enabled);
        Run(0.2f);
        Assert.Equal(4, scene.monstr.transform.position.x);
        Assert.False(scene.point.enabled);
    }

    [Fact]
    public void DevochkaCountsThreeSecondsOfTorchLight()
    {
        GameProgress.firstLevel2 = true;
        Torch2.lightOn = true;
        var scene = Scripted<devochka>();
        Enter(scene);
        Assert.True(scene.source.isPlaying);
        // The script still exists at 2.9 s; at 3.1 s the rain is hidden, firstLevel2 is cleared
        // and the script is gone.
        Run(2.9f);
        Assert.True(scene);
        Run(0.2f);
        Assert.False(scene.rain.active || GameProgress.firstLevel2 || scene);
    }

    [Fact]
    public void DestroyGoesOnceFirstLevel2IsOver()
    {
        GameProgress.firstLevel2 = true;
        var scene = Scripted<Destroy>();
        // While firstLevel2 stays set the script survives half a second of frames; one frame after
        // the flag is cleared it is destroyed.
        Run(0.5f);
        Assert.True(scene);
        GameProgress.firstLevel2 = false;
        Frame();
        Assert.False(scene);
    }

    [Fact]
    public void SilhouetteGirlPutsOutEightLightsThenBreathesAndSetsTheTeleport()
    {
        // Cleared first, because the teleport test leaves this static flag set.
        Events.eventScene2tp = false;
        var scene = Scripted<SilhouetteGirl>();
        // Eight separate lights, each with its own AudioSource, since the first light's sound is
        // checked on entry.
        scene.ofLight = Enumerable.Range(0, 8).Select(i => { var g = new GameObject("light " + i); g.AddComponent<AudioSource>(); return g.AddComponent<Light>(); }).ToArray();
        Enter(scene);
        Assert.True(scene.ofLight[0].audio.isPlaying);
        // A second entry comes a quarter second later; by 8.25 s every light has been destroyed.
        Run(0.25f);
        Enter(scene);
        Run(8);
        Assert.All(scene.ofLight, l => Assert.False(l));
        // At 13.25 s the new clip is loaded but the teleport flag is still down; at 15.25 s it is
        // up and eff plays.
        Run(5);
        Assert.Equal(scene.sound, scene.source.clip);
        Assert.False(Events.eventScene2tp);
        Run(2);
        Assert.True(Events.eventScene2tp && scene.eff.isPlaying);
    }

    [Fact]
    public void TransformPositionTeleportsOnlyAfterTheSilhouette()
    {
        Events.eventScene2tp = false;
        var scene = Scripted<TransformPosition>();
        // The SunShafts goes on the myCam field's object, which Scripted filled with a fresh
        // GameObject.
        var shafts = scene.myCam.AddComponent<SunShafts>();
        scene.alight = new[] { new GameObject("lamp").AddComponent<Light>() };
        scene.x = 9;
        Frame();
        // An entry before the static flag is raised leaves the shafts off; the same entry after
        // raising it turns them on.
        Enter(scene);
        Assert.False(shafts.enabled);
        Events.eventScene2tp = true;
        Enter(scene);
        Assert.True(shafts.enabled);
        // At 1.05 s gudok has played aClip once; at 2.55 s the player is at x 9, the lamp is lit
        // and the blur radius exceeds 0.7; by 7.55 s the SunShafts is destroyed.
        Run(1.05f);
        Assert.Equal(scene.aClip, scene.gudok.played.Single());
        Run(1.5f);
        Assert.Equal(9, scene.player.transform.position.x);
        Assert.True(scene.alight[0].enabled && shafts.sunShaftBlurRadius > 0.7f);
        Run(5);
        Assert.False(shafts);
        // Update is called by hand after the SunShafts is gone; the test passes only if this call
        // throws nothing.
        scene.Update();
    }

    [Fact]
    public void EndPutsOutTheTorchMovesThePlayerAndFadesTheBlur()
    {
        config.Up_spot = Torch.lightOn = true;
        var scene = Scripted<end>();
        var blur = scene.myCam.AddComponent<BlurEffect>();
        // The blur and FadeLight start off, with FadeLight bright, so the checks see the script
        // switch them on and fade them.
        blur.enabled = scene.FadeLight.enabled = false;
        scene.FadeLight.intensity = 10;
        scene.y = 3;
        Frame();
        Enter(scene);
        // Object.Destroy goes through Engine.ScheduleDestroy, so a frame runs after the entry
        // before TorchLight is checked.
        Frame();
        Assert.False(config.Up_spot || Torch.lightOn || scene.TorchLight);
        Assert.Equal(3, scene.player.transform.position.y);
        Assert.True(blur.enabled && blur.iterations == 25 && scene.FadeLight.enabled);
        // By 16 s the blur is off and FadeLight is destroyed.
        Run(16);
        Assert.False(blur.enabled || scene.FadeLight);
    }

    [Fact]
    public void StartGWakesThePlayerFromBlurAndDarkness()
    {
        var scene = Scripted<startG>();
        var blur = scene.script.AddComponent<BlurEffect>();
        var move = scene.obj.AddComponent<Player_move>();
        scene.obj.AddComponent<CharacterController>();
        Frame();
        // After one frame the opening state is 25 blur iterations and a heart at pitch 0.7,
        // unmuted, with movement disabled.
        Assert.Equal((25, 0.7f, false, false), (blur.iterations, scene.heart.pitch, scene.heart.mute, move.enabled));
        // At 5.1 s the light's intensity rounds to 1 at one decimal; at 10.1 s the animation plays
        // and the blur is off; at 12.1 s the heart is muted; by 36.1 s movement is back.
        Run(5.1f);
        Assert.Equal(1, scene._Light.intensity, 1);
        Run(5);
        Assert.True(Playing(scene.obj, scene.anim));
        Assert.False(blur.enabled);
        Run(2);
        Assert.True(scene.heart.mute);
        Run(24);
        Assert.True(move.enabled);
    }
}

/// <summary>
/// Tests for event scripts that play, time or filter sounds.
/// </summary>
public class SoundEventTests : GameTest
{
    [Fact]
    public void HeartbeatSequencePlaysFourSoundsAndFadesTheHeartBeforeTheMute()
    {
        var scene = Scripted<HeartbeatSequence>();
        scene.heart.mute = true;
        Enter(scene);
        // At 1 s the heart is unmuted at about 0.3 volume; at 2.6 s sound1 is loaded; at 15.1 s
        // sound4 plays; at 19.8 s the heart is at volume 0 and the source disabled, yet it is
        // muted only by 23.2 s.
        Run(1);
        Assert.False(scene.heart.mute);
        Assert.Equal(0.3f, scene.heart.volume, 1);
        Run(1.6f);
        Assert.Equal(scene.sound1, scene.source.clip);
        Run(12.5f);
        Assert.True(scene.source.isPlaying && scene.source.clip == scene.sound4);
        Run(4.7f);
        Assert.False(scene.heart.mute || scene.source.enabled);
        Assert.Equal(0, scene.heart.volume, 3);
        Run(3.4f);
        Assert.True(scene.heart.mute);
    }

    [Fact]
    public void SoundPlaysOnTheFirstEntryOnly()
    {
        var scene = Scripted<sound>();
        Enter(scene);
        Enter(scene);
        Assert.Equal(scene.hh, scene.source.played.Single());
    }

    [Fact]
    public void MusicPlaysWhileItsFlagIsSet()
    {
        var scene = Scripted<Music>();
        // The flag is lowered again before the check with no frame between, so the check sees what
        // the two frames with it raised left.
        Music.TuuPlaybackEnabled = false;
        Frame();
        Assert.False(scene.tuuSource.isPlaying);
        Music.TuuPlaybackEnabled = true;
        Frame();
        Frame();
        Music.TuuPlaybackEnabled = false;
        Assert.True(scene.tuuSource.isPlaying && scene.tuuSource.played.Single() == scene.TuuClip);
    }

    [Fact]
    public void PlayerFallSoundsOnEverySecondEntryAfterItsDelay()
    {
        var scene = Scripted<PlayerFall>();
        // With a one-second delay, the first entry plays nothing even at 1.1 s; after the second
        // entry the sound is absent at 0.9 s and present at 1.1 s.
        scene.DelayTime = 1;
        Enter(scene);
        Run(1.1f);
        Assert.Empty(scene.source.played);
        Enter(scene);
        Run(0.9f);
        Assert.Empty(scene.source.played);
        Run(0.2f);
        Assert.Equal(scene.sound, scene.source.played.Single());
    }

    [Fact]
    public void TurnAroundSoundsOnlyAfterUseInside()
    {
        var scene = Scripted<TurnAround>();
        Enter(scene);
        Assert.Empty(scene.soundSource.played);
        // Press leaves Use released again, so the second entry follows a finished press.
        Press("Use");
        Enter(scene);
        Assert.Equal(scene.turnClip, scene.soundSource.played.Single());
    }

    [Fact]
    public void DepoPlaysForACollider()
    {
        var scene = Scripted<Depo>();
        // An entry with no collider plays nothing; an entry by the collision field's collider,
        // which Scripted filled, starts the sound.
        Enter(scene);
        Assert.False(scene.audioSource.isPlaying);
        Enter(scene, scene.collision);
        Assert.True(scene.audioSource.isPlaying);
    }

    [Fact]
    public void PoezdArrivesOpensItsDoorsAndSwapsTheWay()
    {
        var scene = Scripted<poezd>();
        // The volume starts at 0 so its rise to about 0.5 at 1.5 s shows.
        scene.source.volume = 0;
        Enter(scene);
        Assert.True(Playing(scene.he, scene.clip));
        Assert.Equal(scene.sound, scene.source.played.Single());
        Run(1.5f);
        Assert.Equal(0.5f, scene.source.volume, 1);
        // After a second entry, at 10.1 s both doors animate and col2 replaces col1; a third entry
        // plays no second arrival sound.
        Enter(scene);
        Run(8.6f);
        Assert.True(Playing(scene.door1, scene.anim1) && Playing(scene.door2, scene.anim2));
        Assert.True(scene.col2.active && !scene.col1.active);
        Enter(scene);
        Assert.Single(scene.source.played);
    }

    [Fact]
    public void TheEndWalksOpensTheDoorsThenTheTrainComes()
    {
        var scene = Scripted<TheEnd>();
        Enter(scene);
        Assert.True(Playing(scene.player, scene.anim) && scene.foot.clip == scene.fa);
        // At 2.55 s the doors open with their sound while the train sound is silent; by 14.55 s
        // the train animation and sound play.
        Run(2.55f);
        Assert.True(Playing(scene.door1, scene.anim1) && scene.dsource.clip == scene.ds);
        Assert.False(scene.source.isPlaying);
        Run(12);
        Assert.True(Playing(scene.poezd, scene.clip) && scene.source.clip == scene.sound);
    }

    [Fact]
    public void OnScriptFlipsTheEchoFilter()
    {
        var scene = Scripted<onScript>();
        var echo = scene.target.AddComponent<AudioEchoFilter>();
        // The echo filter starts enabled; each entry flips it.
        Enter(scene);
        Assert.False(echo.enabled);
        Enter(scene);
        Assert.True(echo.enabled);
    }

    [Fact]
    public void UnderWaterFogsBlursAndSoundsWhileUnder()
    {
        var scene = Scripted<UnderWater>();
        var blur = scene.blurScript.AddComponent<BlurEffect>();
        var water = new GameObject("water") { tag = "onWater" }.AddComponent<Collider>();
        Frame();
        // After one frame the fog is at 0.05; entering with the onWater collider raises it to 0.5,
        // and exiting restores it.
        Assert.Equal(0.05f, RenderSettings.fogDensity);
        Enter(scene, water);
        Assert.True(UnderWater.isUW && blur.enabled && !scene.heart.mute);
        Assert.Equal(0.5f, RenderSettings.fogDensity);
        Exit(scene, water);
        Assert.False(UnderWater.isUW || blur.enabled);
        Assert.Equal(0.05f, RenderSettings.fogDensity);
        // Once the collider is retagged away from onWater, an entry plays ducking at 1.05 s and
        // surfacing by 5.55 s.
        water.gameObject.tag = "EditorOnly";
        Enter(scene, water);
        Run(1.05f);
        Assert.Equal(scene.ducking, scene.Players.clip);
        Run(4.5f);
        Assert.Equal(scene.surfacing, scene.Players.clip);
    }

    [Fact]
    public void StatsUWTurnsUpsideDownUnderWater()
    {
        var scene = Scripted<StatsUW>();
        // Raised after the script is built: 0.1 s later the up vector points down, and one frame
        // after lowering the flag it points up again.
        UnderWater.isUW = true;
        Run(0.1f);
        Assert.Equal(-1, (scene.transform.rotation * new Vector3(0, 1, 0)).y, 3);
        UnderWater.isUW = false;
        Frame();
        Assert.Equal(1, (scene.transform.rotation * new Vector3(0, 1, 0)).y, 3);
    }

    [Fact]
    public void QuestSoundsAtFortySecondsAndShowsItsLineFromFortyTwoToFortyFive()
    {
        var scene = Scripted<Quest>();
        // Timed from the script's creation: the sound plays at 40.1 s, questFirst shows at 42.1 s
        // and is gone at 45.1 s.
        Run(40.1f);
        Assert.Equal(scene.sound, scene.source.played.Single());
        Run(2);
        Assert.True(Shows(Language.questFirst));
        Run(3);
        Assert.False(Shows(Language.questFirst));
    }

    [Fact]
    public void TextShowsThePromptForTwoSeconds()
    {
        var scene = Scripted<text>();
        // Shows reads what the last frame drew, so a frame runs after the entry before the prompt
        // is checked.
        Frame();
        Enter(scene);
        Frame();
        Assert.True(Shows("Enter 'E'"));
        Run(2);
        Assert.False(Shows("Enter 'E'"));
    }
}

/// <summary>
/// Tests for event scripts that remove, move, turn or animate objects or drive the camera.
/// </summary>
public class ObjectAndCameraEventTests : GameTest
{
    [Fact]
    public void DropBoxRemovesItsBoxesThenItself()
    {
        var scene = Scripted<DropBox>();
        scene.boxes = Enumerable.Range(0, 3).Select(i => new GameObject("box " + i)).ToArray();
        // With num 2, the entry removes the first two of three boxes, and the frame lets those
        // destructions happen; the script itself is gone by 10 s.
        scene.num = 2;
        Enter(scene);
        Frame();
        Assert.False(scene.boxes[0] || scene.boxes[1]);
        Assert.True(scene.boxes[2] && scene);
        Run(10);
        Assert.False(scene);
    }

    [Fact]
    public void DropObjectRemovesItsObject()
    {
        var scene = Scripted<DropObject>();
        Enter(scene);
        Frame();
        Assert.False(scene.@object);
    }

    [Fact]
    public void PositionMovesTheMonster()
    {
        var scene = Scripted<Position>();
        (scene.x, scene.y, scene.z) = (1, 2, 3);
        Enter(scene);
        Assert.Equal("(1, 2, 3)", scene.monstr.transform.position.ToString());
    }

    [Fact]
    public void RotateTurnsThePlayerRound()
    {
        var scene = Scripted<Rotate>();
        Enter(scene);
        // Each entry turns the player 180 degrees, so two entries bring the heading back to 0.
        Assert.Equal(180, scene.player.transform.eulerAngles.y, 1);
        Enter(scene);
        Assert.Equal(0, scene.player.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void AnimPlaysThreeSecondsAfterEntry()
    {
        var scene = Scripted<anim>();
        Frame();
        Enter(scene);
        // The animation is due 3 s after entry: not playing at 2.9 s, playing at 3.1 s.
        Run(2.9f);
        Assert.False(scene.@object.animation.isPlaying);
        Run(0.2f);
        Assert.True(Playing(scene.@object, scene.Animation));
    }

    [Fact]
    public void IWatchZoomsInThenBackOut()
    {
        var scene = Scripted<iWatch>();
        Enter(scene);
        // Min runs 180 frames, three seconds at 1/60 s each, reading the field of view after each;
        // the lowest value must lie between 35 and 36, and 3 s later it is back at 60.
        Assert.InRange(Enumerable.Range(0, 180).Min(_ => { Frame(); return scene.cam.fieldOfView; }), 35, 36);
        Run(3);
        Assert.Equal(60, scene.cam.fieldOfView, 0);
    }

    [Fact]
    public void SlowMotionFadeSlowsZoomsSilencesThenLoadsItsLevel()
    {
        var scene = Scripted<SlowMotionFade>();
        // The girl is hidden, the spotlight off and the view at 59 beforehand, so the entry's
        // changes show.
        scene.girl.active = scene.Spotlight.enabled = false;
        scene.level = 5;
        scene.cam.fieldOfView = 59;
        Frame();
        Enter(scene);
        Assert.Equal(0.02f, Time.timeScale);
        Assert.True(scene.girl.active && scene.Spotlight.enabled);
        // At 4.8 s the view is below 52 and the audio disabled; at 5.1 s the sound has played
        // once; at 5.6 s the girl is destroyed with no level requested; at 6.6 s level 5 is
        // requested.
        Run(4.8f);
        Assert.True(scene.cam.fieldOfView < 52 && !scene.audio.enabled);
        Run(0.3f);
        Assert.Equal(scene.sound, scene.audio.played.Single());
        Assert.True(scene.girl);
        Run(0.5f);
        Assert.False(scene.girl);
        Assert.Equal(-1, Application.requestedLevel);
        Run(1);
        Assert.Equal(5, Application.requestedLevel);
    }

    [Fact]
    public void ComponentClickSwitchesOnceOnly()
    {
        var scene = Scripted<ComponentClick>();
        var light = scene.target.AddComponent<Light>();
        var echo = scene.target.AddComponent<AudioEchoFilter>();
        light.enabled = false;
        (scene.onComponent, scene.offComponent) = ("Light", "AudioEchoFilter");
        Enter(scene);
        Assert.True(light.enabled && !echo.enabled);
        // With the light switched off by hand, a second entry leaves it off.
        light.enabled = false;
        Enter(scene);
        Assert.False(light.enabled);
    }

    [Fact]
    public void RainscriptBurstsEnergeticParticles()
    {
        var scene = Scripted<rainscript>();
        var emitter = scene.gameObject.AddComponent<ParticleEmitter>();
        // Of particles with energies 5, 20 and 3, only the 20 is gone after one frame. The clone's
        // name comes from Scripted naming fresh objects after their field, plus Instantiate's
        // (Clone) suffix.
        emitter.particles = new[] { 5f, 20f, 3f }.Select(e => new Particle { energy = e }).ToArray();
        Frame();
        Assert.Equal(new[] { 5f, 3f }, emitter.particles.Select(p => p.energy));
        Assert.Contains(UnityEngine.Object.FindObjectsOfType(typeof(Transform)), t => t.name == "explosionObject(Clone)");
    }

    [Fact]
    public void PlayerSetupRaisesTheTorchFlag()
    {
        // The static flag starts down and is raised one frame after the script is built.
        config.Up_spot = false;
        Scripted<PlayerSetup>();
        Frame();
        Assert.True(config.Up_spot);
    }
}
