// Stand-in for Unity's global services: Screen, Application, QualitySettings, RenderSettings,
// Debug and Random. Application records the level asked for and the quit for the host.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; private set; } = 1024;
        public static int height { get; private set; } = 768;
        public static bool lockCursor;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            if (width <= 0 || height <= 0) return;
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Application
    {
        internal static int pending = -1;
        /// <summary>The last level asked for, or -1.</summary>
        public static int requestedLevel = -1;
        public static bool quitRequested;
        public static int targetFrameRate;
        /// <summary>The game's data folder, copied beside the program that runs it.</summary>
        public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Data");

        /// <summary>Recorded, then handed to Engine.LevelRequested at the end of the frame.</summary>
        public static void LoadLevel(int index) => pending = requestedLevel = index;

        public static void Quit() => quitRequested = true;
    }

    public enum QualityLevel { Fast, Good, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel = QualityLevel.Fantastic;
    }

    public static class RenderSettings
    {
        public static Color fogColor;
        public static float fogDensity;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
        public static int Range(int min, int max) => max > min ? source.Next(min, max) : min;
    }
}
