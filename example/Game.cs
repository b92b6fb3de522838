using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's build order and the host's shared helpers: what Unity's build settings and the
/// editor's inspector would hold. Tests reuse Register and the scene builders.
/// </summary>
public static class Game
{
    /// <summary>Name of scene 0, the loader that holds DownloadObb and the persistent services.</summary>
    public const string LoaderName = "Loader";

    public const string MenuName = "ComicStoryNew";

    /// <summary>Build index of the menu scene ("ComicStoryNew").</summary>
    public const int MenuIndex = 46;

    /// <summary>
    /// Registers the build order with the engine: 0 the loader, 1 to 45 "Level_1" to "Level_45",
    /// 46 "ComicStoryNew" (the menu with the intro story), 47 "Level_46" (the ending).
    /// </summary>
    public static void Register()
    {
        Engine.RegisterScene(0, LoaderName, Counted(MenuScene.BuildLoader));
        for (int i = 1; i <= 45; i++)
            Engine.RegisterScene(i, "Level_" + i, Counted(LevelScene.Build));
        Engine.RegisterScene(MenuIndex, MenuName, Counted(MenuScene.BuildMenu));
        Engine.RegisterScene(47, "Level_46", Counted(LevelScene.Build));
    }

    /// <summary>How many scenes have been loaded (built) since the start: "wait scene" waits for the next.</summary>
    public static int SceneLoads;

    static Action<string> Counted(Action<string> builder)
    {
        return name => { SceneLoads++; builder(name); };
    }

    /// <summary>A fresh engine with the build order registered and scene 0 loaded.</summary>
    public static void Start()
    {
        Engine.Reset();
        SceneLoads = 0;
        Register();
        Engine.LoadScene(0);
    }

    /// <summary>
    /// Calls an instance method of a script by name, as a button's onClick list does, with an optional
    /// argument written as text (converted to the parameter's type). A coroutine it returns is
    /// started on the script. Returns an error text, or null when the call was made; an exception
    /// thrown inside is printed as Unity's console would and counts as made.
    /// </summary>
    public static string Invoke(Component target, string method, string arg)
    {
        MethodInfo m = null;
        for (Type t = target.GetType(); t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
            m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(x => x.Name == method && x.GetParameters().Length == (arg == null ? 0 : 1))
                .OrderBy(x => x.IsPublic ? 0 : 1).FirstOrDefault();
        if (m == null)
            return target.GetType().Name + " has no method " + method + (arg == null ? "()" : "(one argument)");
        object[] args = null;
        if (arg != null)
        {
            object value;
            string err = Convert(arg, m.GetParameters()[0].ParameterType, out value);
            if (err != null) return err;
            args = new[] { value };
        }
        try
        {
            object result = m.Invoke(target, args);
            if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
        return null;
    }

    /// <summary>Text to a value of the given type (int, float, bool, string, enum); an error text or null.</summary>
    public static string Convert(string text, Type type, out object value)
    {
        value = null;
        try
        {
            if (type == typeof(string)) value = text;
            else if (type.IsEnum) value = Enum.Parse(type, text, true);
            else if (type == typeof(bool)) value = bool.Parse(text);
            else if (type == typeof(int)) value = int.Parse(text, CultureInfo.InvariantCulture);
            else if (type == typeof(float)) value = float.Parse(text, CultureInfo.InvariantCulture);
            else if (type == typeof(double)) value = double.Parse(text, CultureInfo.InvariantCulture);
            else return "can't pass '" + text + "' as " + type.Name;
        }
        catch (Exception)
        {
            return "'" + text + "' is not a " + type.Name;
        }
        return null;
    }

    /// <summary>
    /// An object by name or path ("a/b/c", a trailing part of its path will do): first as
    /// GameObject.Find sees it (active objects), then among the inactive ones too.
    /// </summary>
    public static GameObject Find(string nameOrPath)
    {
        GameObject found = GameObject.Find(nameOrPath);
        if (found != null) return found;
        string tail = "/" + nameOrPath.Trim('/');
        return Engine.Objects.FirstOrDefault(o => o.name == nameOrPath)
            ?? Engine.Objects.FirstOrDefault(o => ("/" + PathOf(o)).EndsWith(tail));
    }

    /// <summary>The object's path from its root, "root/child/grandchild".</summary>
    public static string PathOf(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        return path;
    }
}
