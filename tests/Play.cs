using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the host as a player does: a fresh start, then commands.</summary>
public static class Play
{
    /// <summary>A first run: no saved progress, every static reset, the selection screen open.</summary>
    public static void FreshStart()
    {
        foreach (var o in EngineHost.Objects().ToList()) UnityEngine.Object.Destroy(o);
        EngineHost.Frame();
        PlayerPrefs.DeleteAll();
        typeof(StaticVariables).TypeInitializer.Invoke(null, null);
        Time.timeScale = 1f;
        UnityEngine.Random.InitState(1);
        FlurryAgent.Instance.Calls.Clear();
        Scenes.Start();
        EngineHost.Frame();
    }

    public static void Do(string command) { Program.Run(command.Split(' ')); }
    public static GameObject Obj(string name) { return Program.Object(name); }
    public static string Text(string name) { return Obj(name).GetComponent<Text>().text; }
    public static bool Active(string name) { return Obj(name).activeInHierarchy; }
    public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

    /// <summary>What the game prints while the action runs.</summary>
    public static string Output(Action action)
    {
        var saved = Console.Out;
        var writer = new StringWriter();
        Console.SetOut(writer);
        try { action(); } finally { Console.SetOut(saved); }
        return writer.ToString();
    }
}
