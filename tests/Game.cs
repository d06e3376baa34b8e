// Drives a level as play/ does: the same level builder and the same input lines.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    /// <summary>
    /// Each Start replaces the writer, so text read after a second Start covers only that run.
    /// </summary>
    public static StringWriter Output;

    public static void Start(string level = "Garage_Begin")
    {
        Output = new StringWriter();
        Play.Start(Output, level);
    }

    public static void Input(params string[] lines)
    {
        foreach (var line in lines) Play.Line(line, Output);
    }

    public static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    public static float Motor(string name) => Get<HingeJoint>(name).motor.targetVelocity;

    public static Transform Put(string name, float x, float y, float z)
    {
        var transform = GameObject.Find(name).transform;
        transform.position = new Vector3(x, y, z);
        return transform;
    }

    public static int Count(string name)
    {
        int count = 0;
        // Find returns one match at a time, so each match is renamed to "counted" to let the next
        // Find reach another. The second loop then gives every object its name back.
        for (GameObject found; found = GameObject.Find(name); count++) found.name = "counted";
        for (GameObject found; found = GameObject.Find("counted");) found.name = name;
        return count;
    }
}
