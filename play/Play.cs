// The example host: starts in Garage_Begin and reads one line a frame. A line holds words
// `Phase:Object` (a touch at the centre of that object's GUI texture; the n-th such word of a line
// is finger n) and KeyCode names held down; an empty line is a frame with no input; a last word `*N`
// repeats the frame N times. `show Object` prints that object's state and steps no frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Play
{
    static void Main()
    {
        Start(Console.Out);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null) Line(line, Console.Out);
    }

    public static void Start(TextWriter output, string level = "Garage_Begin")
    {
        Host.quit = false;
        Host.BuildLevel = name =>
        {
            output.WriteLine("level " + name);
            Levels.Build(name);
        };
        Host.Load(level);
    }

    public static void Line(string line, TextWriter output)
    {
        if (line.StartsWith("show "))
        {
            Show(line.Substring(5).Trim(), output);
            return;
        }
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
        int frames = 1;
        if (words.Count > 0 && words[^1].StartsWith("*") && int.TryParse(words[^1].Substring(1), out frames))
            words.RemoveAt(words.Count - 1);
        var touches = new List<Touch>();
        var keys = new HashSet<KeyCode>();
        foreach (var word in words)
        {
            var parts = word.Split(':', 2);
            var texture = parts.Length == 2 ? GameObject.Find(parts[1])?.guiTexture : null;
            if (texture && Enum.TryParse(parts[0], out TouchPhase phase))
                touches.Add(new Touch { phase = phase, fingerId = touches.Count, position = new Vector2(texture.transform.position.x * Screen.width, texture.transform.position.y * Screen.height) });
            else if (Enum.TryParse(word, out KeyCode key)) keys.Add(key);
            else Console.Error.WriteLine("not understood: " + word);
        }
        Host.touches = touches.ToArray();
        Host.keys = keys;
        for (int i = 0; i < frames && !Host.quit; i++)
        {
            Host.Step();
            if (Host.quit) output.WriteLine("quit");
        }
    }

    static void Show(string name, TextWriter output)
    {
        var gameObject = GameObject.Find(name);
        if (!gameObject)
        {
            output.WriteLine("no object " + name);
            return;
        }
        var transform = gameObject.transform;
        output.WriteLine(name + " position " + transform.position + " rotation " + transform.eulerAngles + " scale " + transform.localScale);
        foreach (var component in gameObject.GetComponents(typeof(Component)).Where(c => !(c is Transform)))
        {
            var type = component.GetType();
            var values = type.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + "=" + Text(f.GetValue(component)))
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.DeclaringType != typeof(Component) && p.DeclaringType != typeof(UnityEngine.Object))
                    .Select(p => p.Name + "=" + Text(p.GetValue(component))));
            output.WriteLine("  " + type.Name + " " + string.Join(" ", values));
        }
    }

    static string Text(object value) => value switch
    {
        null => "null",
        UnityEngine.Object o => o ? o.name : "null",
        float f => f.ToString("0.###", CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };
}
