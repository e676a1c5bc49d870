// The host's part that Unity plays: it loads scene 0, the main menu, then whatever level a script
// asks for, and runs frames at 60 a second. Input comes as lines on standard input:
//   wait S | press NAME | hold NAME | release NAME | axis NAME VALUE | click X Y
// After each line it prints what the screen shows.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

bool ended = false;
Engine.LevelRequested = level =>
{
    Console.WriteLine($"level {level} asked for");
    if (!Scenes.Load(level))
    {
        Console.WriteLine($"there is no scene for level {level}: the end");
        ended = true;
    }
};
Scenes.Load(0);
Engine.Frame(1f / 60);

string line;
while (!ended && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    var name = string.Join(" ", words.Skip(1));
    float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
    Console.WriteLine("> " + line.Trim());
    try
    {
        switch (words[0])
        {
            case "wait": Engine.Run(Number(1)); break;
            case "press":
                Input.Press(name);
                Engine.Frame(1f / 60);
                Input.Release(name);
                Engine.Frame(1f / 60);
                break;
            case "hold": Input.Press(name); break;
            case "release": Input.Release(name); break;
            case "axis": Input.SetAxis(string.Join(" ", words.Skip(1).SkipLast(1)), Number(words.Length - 1)); break;
            case "click":
                Input.Click(Number(1), Number(2));
                Engine.Frame(1f / 60);
                break;
            default: throw new FormatException();
        }
    }
    catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
    {
        Console.WriteLine("  can't read that line: skipped");
        continue;
    }
    Show();
    if (Application.quitRequested)
    {
        Console.WriteLine("quit");
        ended = true;
    }
}

static void Show()
{
    foreach (var (kind, rect, text) in GUI.drawn)
        Console.WriteLine($"  {kind} at {rect.x},{rect.y}: {text}");
    string List<T>(Func<T, bool> shown, Func<T, string> text) where T : Component =>
        string.Join(", ", UnityEngine.Object.FindObjectsOfType(typeof(T)).Cast<T>().Where(shown).Select(text));
    Console.WriteLine("  pictures: " + List<GUITexture>(t => t.enabled, t => t.name));
    Console.WriteLine("  lights on: " + List<Light>(l => l.enabled, l => l.name));
    Console.WriteLine("  sounds: " + List<AudioSource>(s => s.played.Count > 0 || s.isPlaying, s =>
    {
        var heard = string.Join(", ", s.played.Select(c => c?.name ?? "(no clip)"));
        if (heard == "") heard = s.clip?.name ?? "(no clip)";
        s.played.Clear();
        return heard;
    }));
    Console.WriteLine("  animations: " + List<Animation>(a => a.isPlaying, a => a.clip.name));
}
