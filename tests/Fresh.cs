using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The base of every test: a fresh start, as a new run of the app would have it. The engine, the
/// saved prefs, the stand-ins' records and the game's statics go back to how they began, and the
/// build order is registered. Run drives the host's own input script.
/// </summary>
public abstract class Fresh
{
    static Dictionary<FieldInfo, object> initialStatics;

    protected readonly StringWriter Output = new StringWriter();
    protected readonly ScriptRunner Host;

    protected Fresh()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach (Type t in typeof(Engine).Assembly.GetTypes().Where(t => t.Namespace != "UnityEngine" && !t.IsGenericTypeDefinition))
            t.GetMethod("Reset", BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes)?.Invoke(null, null);
        RestoreStatics();
        UnityEngine.Random.InitState(1);
        Game.Register();
        Host = new ScriptRunner(Output);
    }

    /// <summary>The game's statics as the assembly began, taken once and put back before each test.</summary>
    static void RestoreStatics()
    {
        if (initialStatics == null)
        {
            initialStatics = new Dictionary<FieldInfo, object>();
            foreach (Type t in typeof(coillisiontest).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
                foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    if (!f.IsLiteral && !f.IsInitOnly) initialStatics[f] = f.GetValue(null);
        }
        foreach (var pair in initialStatics) pair.Key.SetValue(null, pair.Value);
    }

    /// <summary>Runs lines of the host's command language; returns what they printed.</summary>
    protected string Run(params string[] lines)
    {
        int start = Output.GetStringBuilder().Length;
        foreach (string line in lines) Host.Execute(line);
        return Output.ToString().Substring(start);
    }

    protected static GameObject Find(string name) { return GameObject.Find(name); }
}
