using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene at normal time, with no input held and nothing asked of the host.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Engine.Clear();
        Engine.LevelRequested = null;
        Time.timeScale = 1;
        Screen.SetResolution(1024, 768, true);
        Application.requestedLevel = -1;
        Application.quitRequested = false;
        Language.thisLanguage = "En";
        Language.ENdescription();
        foreach (var axis in new[] { "Vertical", "Horizontal", "Mouse X", "Mouse Y" }) Input.SetAxis(axis, 0);
        Input.Release("Run");
        Frame();
    }

    protected static void Frame() => Engine.Frame(1f / 60);
    protected static void Run(float seconds) => Engine.Run(seconds);

    /// <summary>A button or key down for one frame, then up for one, as the example's press.</summary>
    protected static void Press(string name)
    {
        Input.Press(name);
        Frame();
        Input.Release(name);
        Frame();
    }

    /// <summary>Clicks the control that the last frame drew with this text, at a share of its width.</summary>
    protected static void Click(string text, float share = 0.5f)
    {
        var rect = GUI.drawn.Last(d => d.text == text || d.kind == text).rect;
        Input.Click(rect.x + rect.width * share, rect.y + rect.height / 2);
        Frame();
    }

    protected static bool Shows(string text) => GUI.drawn.Any(d => d.text == text);
    protected static T One<T>() where T : UnityEngine.Object => (T)UnityEngine.Object.FindObjectsOfType(typeof(T))[0];
    protected static void Enter(Component c, Collider other = null) => Engine.Trigger(c.gameObject, "OnTriggerEnter", other);
    protected static void Exit(Component c, Collider other = null) => Engine.Trigger(c.gameObject, "OnTriggerExit", other);
    protected static bool Playing(GameObject g, AnimationClip clip) => g.animation.clip == clip && g.animation.isPlaying;

    /// <summary>Level 1 from the example, with the player turned to a heading (0 faces the torch pickup).</summary>
    protected static GameObject Level1(float heading = 0)
    {
        Scenes.Load(1);
        Frame();
        return Turn(heading);
    }

    protected static GameObject Turn(float heading)
    {
        var player = One<Player_move>().gameObject;
        player.transform.localRotation = Quaternion.Euler(0, heading, 0);
        Frame();
        return player;
    }

    /// <summary>A new object with the script, an AudioSource and an Animation; unset object fields get fresh objects, as a scene would give them.</summary>
    protected static T Scripted<T>() where T : Component, new()
    {
        var script = Thing(typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(script) == null))
            field.SetValue(script, Fresh(field.FieldType, field.Name));
        return script;
    }

    static GameObject Thing(string name)
    {
        var thing = new GameObject(name);
        thing.AddComponent<AudioSource>();
        thing.AddComponent<Animation>();
        return thing;
    }

    static object Fresh(Type type, string name)
    {
        if (type == typeof(GameObject)) return Thing(name);
        if (type == typeof(Transform)) return new GameObject(name).transform;
        if (typeof(Component).IsAssignableFrom(type))
        {
            var thing = Thing(name);
            return thing.GetComponent(type) ?? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(thing, null);
        }
        if (type == typeof(AudioClip)) return new AudioClip { name = name, length = 1 };
        if (type == typeof(AnimationClip)) return new AnimationClip { name = name, length = 1 };
        if (type == typeof(Texture2D)) return new Texture2D { name = name, width = 16, height = 16 };
        return null;
    }
}
