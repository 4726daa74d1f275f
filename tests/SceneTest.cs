// Test base: each test gets a fresh scene, built by the start's own code, in its own working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest : IDisposable
{
    protected readonly string dir;
    readonly string oldDir;

    protected SceneTest()
    {
        oldDir = Directory.GetCurrentDirectory();
        dir = Path.Combine(Path.GetTempPath(), "scene-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Directory.SetCurrentDirectory(dir);
        PlayerLoop.Reset();
        // A fresh program: the demo counters (static N*L) start at 0, as in a new process.
        foreach (FieldInfo f in typeof(View).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public)))
            if (f.FieldType == typeof(int) && f.Name.StartsWith("N") && f.Name.EndsWith("L")) f.SetValue(null, 0);
        Program.BuildScene();
        Do("frames 1");
    }

    // Runs the player's commands, one frame each; returns what they printed.
    protected List<string> Do(params string[] lines)
    {
        var printed = new List<string>();
        foreach (string line in lines)
            printed.AddRange(Player.Do(line));
        return printed;
    }

    protected static T Get<T>() where T : Component => GameObject.Find("Main Camera").GetComponent<T>();
    protected static View V => Get<View>();
    protected static string Message => V.message0.text;

    public void Dispose()
    {
        Directory.SetCurrentDirectory(oldDir);
        try { Directory.Delete(dir, true); } catch (IOException) { }
    }
}
