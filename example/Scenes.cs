// The scenes that Unity would load from scene files, built here in code from the game's own
// classes: 0 is the main menu, 1 the first level. Art is left out; clips and textures are blank.
using UnityEngine;

/// <summary>
/// Load is the only public method: it picks a builder by level number, and the other methods are
/// helpers that create objects and fill the game scripts' public fields in code.
/// </summary>
public static class Scenes
{
    /// <summary>Clears the running scene and builds the one asked for; false when there is none.</summary>
    public static bool Load(int level)
    {
        // Clearing comes first, so a level with no builder still empties the running scene before
        // returning false, and Program.cs then stops.
        Engine.Clear();
        if (level == 0) Menu();
        else if (level == 1) Level1();
        else return false;
        return true;
    }

    static void Menu()
    {
        var camera = new GameObject("Menu camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var menu = camera.AddComponent<Menu2>();
        menu.myCamera = camera.transform;
        // The three menu pictures start disabled, and Show lists a picture only while it is
        // enabled.
        menu.icoUnity = Picture("Unity logo", false);
        menu.icoAssets = Picture("Assets logo", false);
        menu.bgMenu = Picture("Menu background", false);
        menu.cursorImage = Cursor();
        menu.aClip1 = Clip("knock");
        menu.aClip2 = Clip("door creak");
        menu.light1 = Lamp("Menu light 1");
        menu.light2 = Lamp("Menu light 2");
        // This AudioSource has no clip and is kept apart from the music and wind sources held in
        // sound.
        menu.source = new GameObject("Intro sound").AddComponent<AudioSource>();
        // Music and wind are playing from the moment the scene is built; their clips last 120 and
        // 60 seconds, while every other clip here lasts 1 second.
        var music = new GameObject("Music").AddComponent<AudioSource>();
        music.clip = Clip("menu music", 120);
        music.Play();
        var wind = new GameObject("Wind").AddComponent<AudioSource>();
        wind.clip = Clip("wind", 60);
        wind.Play();
        menu.sound = new[] { music, wind };
        // sNum copies the array length, 2, so it has to be changed along with the array if a
        // source is added.
        menu.sNum = menu.sound.Length;
        var door = new GameObject("Menu door");
        door.AddComponent<AudioSource>();
        door.AddComponent<MenuDoorB>().sound = Clip("door slam");
        camera.AddComponent<FrameRate>();
    }

    static void Level1()
    {
        var player = new GameObject("Player");
        var controller = player.AddComponent<CharacterController>();
        controller.size = new Vector3(0.6f, 2, 0.6f);
        player.AddComponent<Player_move>();
        var steps = player.AddComponent<Footsteps>();
        steps.controller = controller;
        steps.FootStepsTonnel = new[] { Clip("step tonnel") };
        steps.FootStepsMine = new[] { Clip("step mine") };
        steps.FootStepsWood = new[] { Clip("step wood") };
        steps.FootStepsMetal = new[] { Clip("step metal") };
        steps.FootStepsRoom = new[] { Clip("step room") };
        steps.FootStepsStone = new[] { Clip("step stone") };
        steps.FootStepsWater = new[] { Clip("step water") };
        // Source also adds a disabled Mute to the player; pause.footAudio below refers to this
        // same AudioSource object, not to a second one.
        steps.audioSource = Source(player);
        player.AddComponent<Fatigue>().fatigue = Picture("Fatigue bar", true);
        // MouseLook is added twice: the body gets only sensitivityX and the head only
        // sensitivityY, so the other field on each keeps its default.
        player.AddComponent<MouseLook>().sensitivityX = config.mouseSpeed;

        var head = new GameObject("Player camera") { tag = "MainCamera" };
        // Once parented, the head's world position is the player's position plus the player's
        // rotation applied to (0, 0.8, 0), so it follows the player as it moves and turns.
        head.transform.parent = player.transform;
        head.transform.localPosition = new Vector3(0, 0.8f, 0);
        head.AddComponent<Camera>();
        var aim = head.AddComponent<handler_objects>();
        aim.redTarget = Picture("Red cursor", false);
        aim.blueTarget = Picture("Blue cursor", false);
        aim.greenTarget = Picture("Green cursor", false);
        head.AddComponent<MouseLook>().sensitivityY = config.mouseSpeed;
        var pause = head.AddComponent<MenuPause>();
        pause.gameAudio = Source(head);
        // Unlike the other sources built here, this one gets a clip and starts playing at once.
        pause.gameAudio.clip = Clip("ambience", 60);
        pause.gameAudio.Play();
        pause.footAudio = steps.audioSource;
        pause.MLPlayer = player;
        pause.MLCamera = head;
        pause.cursorImage = Cursor();

        // No localPosition is set, so the torch sits exactly at the head's position and turns with
        // it.
        var spot = new GameObject("Head torch");
        spot.transform.parent = head.transform;
        var torch = spot.AddComponent<Torch>();
        torch.torch = spot.AddComponent<Light>();
        torch.sound_on = Clip("torch click");
        torch.sound_off = Clip("torch click off");
        torch.audioSource = Source(spot);

        var floor = Thing("Floor", "Wood", new Vector3(0, -1, 0), new Vector3(40, 1, 40));
        var pickup = Thing("Torch on the shelf", "flashlightUp", new Vector3(0, 0.8f, 1.5f), new Vector3(0.3f, 0.3f, 0.3f));
        pickup.AddComponent<flashlightUp>();
        var door = Thing("Door", "door", new Vector3(1.5f, 0.8f, 0), new Vector3(0.2f, 2, 1));
        door.AddComponent<Animation>();
        Source(door);
        var hinge = door.AddComponent<Door>();
        // Both door clips last 1 second; the stub Animation counts as playing for its clip's
        // length in scaled time, so at 60 frames a second and timeScale 1 a door move shows in
        // Show for about 60 frames.
        hinge.anim_open = new AnimationClip { name = "door opening", length = 1 };
        hinge.anim_close = new AnimationClip { name = "door closing", length = 1 };
        hinge.sound_open = Clip("door open");
        hinge.sound_close = Clip("door close");
        var locked = Thing("Locked door", "doorBreak", new Vector3(0, 0.8f, -1.5f), new Vector3(1, 2, 0.2f));
        Source(locked);
        locked.AddComponent<DoorLocked>().sound = Clip("locked rattle");
        Thing("Battery", "battery", new Vector3(-1.5f, 0.8f, 0), new Vector3(0.3f, 0.3f, 0.3f)).AddComponent<battery>();
    }

    /// <summary>
    /// Clips last 1 second unless a length is passed.
    /// </summary>
    static AudioClip Clip(string name, float length = 1) => new AudioClip { name = name, length = length };

    /// <summary>
    /// Each call makes a new texture, so the menu and the pause screen hold separate 32 by 32
    /// cursors.
    /// </summary>
    static Texture2D Cursor() => new Texture2D { name = "cursor", width = 32, height = 32 };

    static GUITexture Picture(string name, bool enabled)
    {
        var picture = new GameObject(name).AddComponent<GUITexture>();
        picture.enabled = enabled;
        return picture;
    }

    /// <summary>
    /// Lamps start off, so Show lists them under lights on only after something enables them.
    /// </summary>
    static Light Lamp(string name)
    {
        var lamp = new GameObject(name).AddComponent<Light>();
        lamp.enabled = false;
        return lamp;
    }

    /// <summary>An AudioSource with the Mute that MenuPause switches on its object.</summary>
    static AudioSource Source(GameObject owner)
    {
        var source = owner.AddComponent<AudioSource>();
        // The Mute is added disabled so the source plays unmuted at first: Engine sends OnEnable
        // at wake only to enabled behaviours, and Mute mutes its source in OnEnable.
        owner.AddComponent<Mute>().enabled = false;
        return source;
    }

    /// <summary>A tagged object with a box collider, to aim at or stand on.</summary>
    static GameObject Thing(string name, string tag, Vector3 position, Vector3 size)
    {
        var thing = new GameObject(name) { tag = tag };
        thing.transform.position = position;
        thing.AddComponent<Collider>().size = size;
        return thing;
    }
}
