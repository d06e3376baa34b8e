// Stand-in for the rest of the Unity engine that src/ calls: input, time, Application, PlayerPrefs
// (kept in a file in the working folder), Debug (the player's log is standard error), LayerMask and
// Random.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
        public int fingerId { get; set; }
    }

    public static class Input
    {
        public static Touch[] touches => (Touch[])Host.touches.Clone();
        public static int touchCount => Host.touches.Length;
        public static Touch GetTouch(int index) => Host.touches[index];
        public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        // The level is loaded at the end of the frame.
        public static void LoadLevel(string name) => Host.pendingLevel = name;

        public static void Quit() => Host.quit = true;
    }

    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void Save() => File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public static class LayerMask
    {
        // Unity's built-in layers; a name that the project never defined answers -1.
        public static int NameToLayer(string layerName) => layerName switch
        {
            "Default" => 0, "TransparentFX" => 1, "Ignore Raycast" => 2, "Water" => 4, "UI" => 5, _ => -1
        };
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        static int current;

        public static int seed
        {
            get => current;
            set { current = value; generator = new System.Random(value); }
        }

        // max is excluded.
        public static int RandomRange(int min, int max) => generator.Next(min, max);
    }
}
