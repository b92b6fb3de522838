/*
 * Reads a command script line by line and drives the game host with it. Run hands each line to
 * Execute, which splits it with Words, echoes it and passes the command to Dispatch. Usage and
 * lookup failures are raised as CommandError and printed, so a bad line never stops the run. Time
 * moves only through RunFrames, which resends Stay messages for open contacts before each
 * Engine.Frame and releases a mouse press queued by "click" after it. Input is faked through the
 * host's Input, Application, PlayerPrefs and Engine statics, and printing reads the game's scripts
 * by reflection. The run ends once Application.quitRequested is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Runs the host's input script: one command a line, read from a file or standard input. Each
/// command is echoed as "> command" and followed by what it prints; a mistyped command or an
/// unknown object prints "error: line N: ..." and the run goes on. README.md lists the commands.
/// </summary>
public class ScriptRunner
{
    /// <summary>
    /// Echoes, results and error lines go here; scriptOutput keeps the Console.Out current at
    /// construction so that "log on" and the end of Run can put it back after "log off" swapped in
    /// TextWriter.Null.
    /// </summary>
    readonly TextWriter output;
    readonly TextWriter scriptOutput;
    /// <summary>
    /// Seconds handed to Engine.Frame for every frame: 1/30 by default, changed by the "dt" command
    /// or the FrameTime property.
    /// </summary>
    float frameTime = 1f / 30f;
    /// <summary>
    /// Set by "click" so that the Mouse0 press lasts one frame: the next frame run by RunFrames
    /// releases it after Engine.Frame, and until a frame runs the key stays down.
    /// </summary>
    bool releaseClick;
    /// <summary>
    /// Counts every line read, blank and comment-only lines included, so error messages carry the
    /// script's own line numbers.
    /// </summary>
    int lineNo;

    /// <summary>Contacts begun and not yet ended: Stay is sent to both objects before each frame.</summary>
    readonly List<Contact> contacts = new List<Contact>();

    /// <summary>
    /// a is the first object named in "contact begin" and b the second; trigger keeps trigger pairs
    /// apart from collision pairs, so the same two objects may hold one of each at once.
    /// </summary>
    class Contact
    {
        public bool trigger;
        public GameObject a, b;
    }

    /// <summary>Results go to output; the scripts' own prints go to Console.Out (which "log off" silences).</summary>
    public ScriptRunner(TextWriter output)
    {
        this.output = output;
        scriptOutput = Console.Out;
    }

    public float FrameTime { get { return frameTime; } set { frameTime = value; } }

    /// <summary>Runs every line of the script; stops early only when the game quits.</summary>
    public void Run(TextReader script)
    {
        string line;
        while ((line = script.ReadLine()) != null)
        {
            if (!Execute(line)) break;
        }
        // Restores the console in case the script ended under "log off", then flushes so the last
        // results reach the writer.
        Console.SetOut(scriptOutput);
        output.Flush();
    }

    /// <summary>Runs one line; false once the game has asked to quit (Application.Quit).</summary>
    public bool Execute(string line)
    {
        // Incremented before parsing, so lines that fail to parse or hold nothing still count.
        lineNo++;
        List<string> w;
        string text;
        try
        {
            w = Words(line, out text);
        }
        catch (CommandError e)
        {
            // Words failed before producing the comment-free text, so the raw trimmed line is
            // echoed instead.
            output.WriteLine("> " + line.Trim());
            output.WriteLine("error: line " + lineNo + ": " + e.Message);
            return true;
        }
        // A blank line, or one holding only a comment, prints nothing at all, not even the echo.
        if (w.Count == 0) return true;
        output.WriteLine("> " + text);
        try
        {
            // Only the command name is lowered; arguments keep their case, because objects,
            // components and members are looked up by exact name.
            Dispatch(w[0].ToLowerInvariant(), w.Skip(1).ToArray());
        }
        catch (CommandError e)
        {
            output.WriteLine("error: line " + lineNo + ": " + e.Message);
        }
        output.Flush();
        // Checked after every line, not only after frames, because a "call" can reach
        // Application.Quit directly.
        if (Application.quitRequested)
        {
            output.WriteLine("Application.Quit was called: the run ends");
            return false;
        }
        return true;
    }

    /// <summary>
    /// The words of a line: split at spaces, a "double-quoted name" kept whole; a # outside
    /// quotes starts a comment. text is the line without its comment.
    /// </summary>
    static List<string> Words(string line, out string text)
    {
        var words = new List<string>();
        var word = new System.Text.StringBuilder();
        // Each quote mark toggles quoted and marks a word as started, so "" yields an empty word
        // and ab"c d"e yields the single word abc de. Example: tap "UI Root1/Play" # go gives the
        // words tap and UI Root1/Play, and text tap "UI Root1/Play".
        bool quoted = false, inWord = false;
        int end = line.Length;
        for (int i = 0; i < line.Length; i++)
        {
            char ch = line[i];
            if (ch == '"') { quoted = !quoted; inWord = true; continue; }
            // A # inside quotes is kept as an ordinary character.
            if (!quoted && ch == '#') { end = i; break; }
            if (!quoted && char.IsWhiteSpace(ch))
            {
                if (inWord) words.Add(word.ToString());
                word.Clear();
                inWord = false;
                continue;
            }
            word.Append(ch);
            inWord = true;
        }
        if (quoted) throw new CommandError("a quote is not closed");
        if (inWord) words.Add(word.ToString());
        // text keeps the quotes as typed; it is only used for the echo.
        text = line.Substring(0, end).Trim();
        return words;
    }

    class CommandError : Exception
    {
        public CommandError(string message) : base(message) { }
    }

    void Dispatch(string command, string[] a)
    {
        switch (command)
        {
            case "frames":
                Need(a, 1, "frames N");
                // Int rejects negatives; "frames 0" runs no frame.
                RunFrames(Int(a[0]));
                break;
            case "wait":
                if (a.Length < 2 || a[0] != "scene") throw new CommandError("usage: wait scene NAME|INDEX");
                // The remaining words are joined with single spaces, so an unquoted scene name
                // with spaces still matches.
                WaitScene(string.Join(" ", a.Skip(1)));
                break;
            case "dt":
                Need(a, 1, "dt SECONDS");
                float seconds = Float(a[0]);
                if (seconds <= 0) throw new CommandError("dt must be above 0");
                frameTime = seconds;
                break;
            case "swipe":
                Need(a, 1, "swipe up|down|left|right|upperleft|upperright");
                Swipe(a[0].ToLowerInvariant());
                break;
            case "key":
                Need(a, 2, "key down|up KEYNAME");
                // The key name is parsed before down or up is checked, so an unknown key is
                // reported first.
                KeyCode key = Key(a[1]);
                if (a[0] == "down") Input.PressKey(key);
                else if (a[0] == "up") Input.ReleaseKey(key);
                else throw new CommandError("key wants down or up, not '" + a[0] + "'");
                break;
            case "tap":
                Need(a, 1, "tap OBJECT");
                // All arguments are rejoined into one object name; an inactive object is refused,
                // while an active one without an OnClick handler is tapped silently.
                Active(Object(string.Join(" ", a)), "tap").SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
                break;
            case "press":
            case "release":
                Need(a, 1, command + " OBJECT");
                // NGUI's OnPress takes a bool: true for press, false for release.
                Active(Object(string.Join(" ", a)), command).SendMessage("OnPress", command == "press", SendMessageOptions.DontRequireReceiver);
                break;
            case "call":
                Call(a);
                break;
            case "set":
                Need(a, 3, "set OBJECT Component.member VALUE");
                // Only the value may span several words; the object has to be a single word,
                // quoted if it holds spaces.
                Set(Object(a[0]), a[1], string.Join(" ", a.Skip(2)));
                break;
            case "pointer":
                Need(a, 2, "pointer X Y");
                // Only sets the pointer; nothing reacts until frames run.
                Input.mousePosition = new Vector3(Float(a[0]), Float(a[1]), 0);
                break;
            case "click":
                // Extra arguments to click are ignored.
                Input.PressKey(KeyCode.Mouse0);
                releaseClick = true;
                break;
            case "tilt":
                Need(a, 3, "tilt X Y Z");
                Input.acceleration = new Vector3(Float(a[0]), Float(a[1]), Float(a[2]));
                break;
            case "contact":
                Need(a, 4, "contact begin|end trigger|collision A B");
                ContactCommand(a[0], a[1], Object(a[2]), Object(a[3]));
                break;
            case "print":
                Need(a, 1, "print OBJECT [Component[.member]]");
                // Class statics are printed only when no object has that name and just one
                // argument is given; an object named like a class wins.
                if (Game.Find(a[0]) == null && a.Length == 1 && ScriptType(a[0]) != null) PrintStatics(a[0]);
                else Print(Object(a[0]), a.Length > 1 ? a[1] : null);
                break;
            case "pref":
                Need(a, 1, "pref KEY [int|float|string VALUE]");
                // Exactly two arguments is an error: a type without a value.
                if (a.Length >= 3) SetPref(a[0], a[1], string.Join(" ", a.Skip(2)));
                else if (a.Length == 1) Pref(a[0]);
                else throw new CommandError("usage: pref KEY [int|float|string VALUE]");
                break;
            case "scene":
                output.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
                break;
            case "load":
                Need(a, 1, "load INDEX|NAME");
                Load(string.Join(" ", a));
                break;
            case "active":
                Need(a, 2, "active OBJECT true|false");
                // Bool also accepts on and off.
                Object(a[0]).SetActive(Bool(a[1]));
                break;
            case "log":
                Need(a, 1, "log on|off");
                if (a[0] == "on") Console.SetOut(scriptOutput);
                else if (a[0] == "off") Console.SetOut(TextWriter.Null);
                else throw new CommandError("log wants on or off, not '" + a[0] + "'");
                break;
            case "app":
                // Leaving the app and coming back: Unity sends OnApplicationPause to every script.
                if (a.Length != 1 || (a[0] != "pause" && a[0] != "resume")) throw new CommandError("usage: app pause|resume");
                // The active objects are snapshotted first, so handlers that create or destroy
                // objects do not change the list being sent to.
                foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy).ToList())
                    go.SendMessage("OnApplicationPause", a[0] == "pause", SendMessageOptions.DontRequireReceiver);
                break;
            default:
                throw new CommandError("unknown command '" + command + "'");
        }
    }

    // ------------------------------------------------------------------ frames and input

    void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            // Stays go out before the frame, so a contact begun by a command gets Enter at once
            // and its first Stay at the start of the next frame.
            SendStays();
            Engine.Frame(frameTime);
            if (releaseClick)
            {
                Input.ReleaseKey(KeyCode.Mouse0);
                releaseClick = false;
            }
            // Stops partway through the count; Execute then reports the quit and ends the run.
            if (Application.quitRequested) return;
        }
    }

    /// <summary>
    /// Runs frames until the scene is next loaded (a load happens at the end of a frame), at most
    /// 1000, and then the scene's first frame, so that its scripts have started before the next
    /// input (as in Unity, where touches come during frames).
    /// </summary>
    void WaitScene(string scene)
    {
        // Matches by name or by index text, so both "wait scene 46" and "wait scene ComicStoryNew"
        // work.
        Func<bool> loaded = () => Application.loadedLevelName == scene || Application.loadedLevel.ToString(CultureInfo.InvariantCulture) == scene;
        bool done = false;
        for (int i = 0; i < 1000 && !done; i++)
        {
            // Comparing SceneLoads around each frame requires a load during this wait: already
            // being in the scene does not count, while a reload of the same scene does.
            int before = Game.SceneLoads;
            RunFrames(1);
            if (Application.quitRequested) return;
            done = Game.SceneLoads != before && loaded();
        }
        if (!done) throw new CommandError("scene " + scene + " not loaded within 1000 frames");
        output.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName + " loaded at frame " + Time.frameCount);
        // The new scene's first frame, so its scripts are started before the next command.
        RunFrames(1);
    }

    /// <summary>
    /// The lowerleft and lowerright entries are accepted as well as the six directions in the usage
    /// text.
    /// </summary>
    static readonly Dictionary<string, FingerGestures.SwipeDirection> Directions = new Dictionary<string, FingerGestures.SwipeDirection>
    {
        { "up", FingerGestures.SwipeDirection.Up },
        { "down", FingerGestures.SwipeDirection.Down },
        { "left", FingerGestures.SwipeDirection.Left },
        { "right", FingerGestures.SwipeDirection.Right },
        { "upperleft", FingerGestures.SwipeDirection.UpperLeftDiagonal },
        { "upperright", FingerGestures.SwipeDirection.UpperRightDiagonal },
        { "lowerleft", FingerGestures.SwipeDirection.LowerLeftDiagonal },
        { "lowerright", FingerGestures.SwipeDirection.LowerRightDiagonal },
    };

    /// <summary>
    /// As FingerGestures' swipe recognizer does: "OnSwipe" with the gesture, sent to each active
    /// object that has a script handling it.
    /// </summary>
    void Swipe(string direction)
    {
        FingerGestures.SwipeDirection dir;
        if (!Directions.TryGetValue(direction, out dir))
            throw new CommandError("unknown swipe direction '" + direction + "'");
        // Receivers are gathered once before any message is sent, counting only enabled scripts
        // whose class chain declares OnSwipe.
        var receivers = Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponents<MonoBehaviour>()
            .Any(m => m.enabled && HasMethod(m.GetType(), "OnSwipe"))).ToList();
        if (receivers.Count == 0) output.WriteLine("swipe " + direction + ": nothing handles OnSwipe here");
        var gesture = new SwipeGesture(dir);
        foreach (GameObject go in receivers) go.SendMessage("OnSwipe", gesture, SendMessageOptions.DontRequireReceiver);
    }

    static bool HasMethod(Type type, string name)
    {
        // Looks at methods declared on each class up to, not including, MonoBehaviour, so private
        // and inherited handlers count and engine base classes do not.
        for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            if (t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Any(m => m.Name == name))
                return true;
        return false;
    }

    void Call(string[] a)
    {
        if (a.Length < 2 || !a[1].Contains("."))
            throw new CommandError("usage: call OBJECT Component.Method [arg]");
        GameObject go = Object(a[0]);
        int dot = a[1].IndexOf('.');
        string type = a[1].Substring(0, dot), method = a[1].Substring(dot + 1);
        Component c = go.GetComponent(type);
        if (c == null) throw new CommandError(Game.PathOf(go) + " has no component " + type);
        // Only classes from the same assembly as New_worldSelection may be called, which keeps
        // engine and UI library components out.
        if (c.GetType().Assembly != typeof(New_worldSelection).Assembly) throw new CommandError(type + " is not one of the game's scripts");
        // The optional argument is every remaining word joined; Game.Invoke returns an error text,
        // or null when the call succeeded.
        string error = Game.Invoke(c, method, a.Length > 2 ? string.Join(" ", a.Skip(2)) : null);
        if (error != null) throw new CommandError(error);
    }

    /// <summary>Sets a public field or property of a component, as the inspector or a drag on a slider would.</summary>
    void Set(GameObject go, string member, string text)
    {
        int dot = member.IndexOf('.');
        if (dot < 0) throw new CommandError("usage: set OBJECT Component.member VALUE");
        Component c = go.GetComponent(member.Substring(0, dot));
        if (c == null) throw new CommandError(Game.PathOf(go) + " has no component " + member.Substring(0, dot));
        string name = member.Substring(dot + 1);
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
        FieldInfo f = c.GetType().GetField(name, flags);
        // A field wins over a property of the same name; a property also needs a public setter.
        PropertyInfo p = f == null ? c.GetType().GetProperty(name, flags) : null;
        if (f == null && (p == null || !p.CanWrite || p.GetSetMethod() == null))
            throw new CommandError(c.GetType().Name + " has no public member " + name + " to set");
        object value;
        string error = Game.Convert(text, f != null ? f.FieldType : p.PropertyType, out value);
        if (error != null) throw new CommandError(error);
        if (f != null) f.SetValue(c, value);
        else p.SetValue(c, value);
    }

    // ------------------------------------------------------------------ contacts

    /// <summary>
    /// As Unity reports a contact: to both objects, each told of the other's collider
    /// (OnTriggerEnter/Exit) or of a Collision with the other (OnCollisionEnter/Exit).
    /// </summary>
    void ContactCommand(string phase, string kind, GameObject a, GameObject b)
    {
        if (phase != "begin" && phase != "end") throw new CommandError("contact wants begin or end, not '" + phase + "'");
        if (kind != "trigger" && kind != "collision") throw new CommandError("contact wants trigger or collision, not '" + kind + "'");
        bool trigger = kind == "trigger";
        if (a.GetComponent<Collider>() == null) throw new CommandError(Game.PathOf(a) + " has no collider");
        if (b.GetComponent<Collider>() == null) throw new CommandError(Game.PathOf(b) + " has no collider");
        string suffix = phase == "begin" ? "Enter" : "Exit";
        // Each begin adds another entry, so two begins for one pair send two Stays a frame; an end
        // removes every matching entry, in either argument order.
        if (phase == "begin") contacts.Add(new Contact { trigger = trigger, a = a, b = b });
        else contacts.RemoveAll(c => c.trigger == trigger && ((c.a == a && c.b == b) || (c.a == b && c.b == a)));
        // Enter or Exit is delivered at once, outside the frame loop.
        Touch(trigger, suffix, a, b);
    }

    static void Touch(bool trigger, string suffix, GameObject a, GameObject b)
    {
        Tell(trigger, suffix, a, b);
        Tell(trigger, suffix, b, a);
    }

    static void Tell(bool trigger, string suffix, GameObject to, GameObject other)
    {
        // Inactive objects are skipped silently, as physics would.
        if (to == null || other == null || !to.activeInHierarchy || !other.activeInHierarchy) return;
        Collider otherCollider = other.GetComponent<Collider>(), own = to.GetComponent<Collider>();
        if (otherCollider == null || own == null || !otherCollider.enabled || !own.enabled) return; // physics skips a disabled collider
        if (trigger) to.SendMessage("OnTrigger" + suffix, otherCollider, SendMessageOptions.DontRequireReceiver);
        else to.SendMessage("OnCollision" + suffix, new Collision(otherCollider), SendMessageOptions.DontRequireReceiver);
    }

    void SendStays()
    {
        // Unity's null comparison makes destroyed objects equal null, so their contacts are
        // dropped without any Exit.
        contacts.RemoveAll(c => c.a == null || c.b == null);
        // A copy is iterated so handlers that change the scene cannot disturb the loop.
        foreach (Contact c in contacts.ToList()) Touch(c.trigger, "Stay", c.a, c.b);
    }

    // ------------------------------------------------------------------ printing

    void Print(GameObject go, string component)
    {
        Vector3 p = go.transform.position;
        output.WriteLine(Game.PathOf(go) + ": active=" + go.activeInHierarchy + " position=" + Format(p));
        IEnumerable<Component> shown;
        string only = null;
        if (component != null && component.Contains("."))
        {
            // "Component.member" is split at the first dot; only that member is then listed.
            only = component.Substring(component.IndexOf('.') + 1);
            component = component.Substring(0, component.IndexOf('.'));
        }
        if (component != null)
        {
            Component c = go.GetComponent(component);
            if (c == null) throw new CommandError(Game.PathOf(go) + " has no component " + component);
            shown = new[] { c };
        }
        else
        {
            Assembly game = typeof(New_worldSelection).Assembly;
            // Without a component name, only MonoBehaviours from the game's assembly are shown,
            // leaving out ButtonOnClick wiring.
            shown = go.GetComponents<MonoBehaviour>().Where(m => m.GetType().Assembly == game && !(m is ButtonOnClick));
        }
        foreach (Component c in shown)
        {
            // Matching on "name = " keeps a request for Play from also listing PlayCount.
            List<string> members = Members(c).Where(m => only == null || m.StartsWith(only + " = ")).ToList();
            if (only != null && members.Count == 0) throw new CommandError(c.GetType().Name + " has no public member " + only);
            foreach (string member in members)
                output.WriteLine("  " + c.GetType().Name + "." + member);
        }
    }

    /// <summary>A script class of the game by name ("coillisiontest" or "coillisiontest.member").</summary>
    static Type ScriptType(string spec)
    {
        string name = spec.Contains(".") ? spec.Substring(0, spec.IndexOf('.')) : spec;
        // The name must be the type's full name in the game's assembly; types that are not
        // Components give null.
        Type t = typeof(New_worldSelection).Assembly.GetType(name);
        return t != null && typeof(Component).IsAssignableFrom(t) ? t : null;
    }

    /// <summary>The public static fields and properties of a script class: the state it shares.</summary>
    void PrintStatics(string spec)
    {
        Type type = ScriptType(spec);
        string only = spec.Contains(".") ? spec.Substring(spec.IndexOf('.') + 1) : null;
        const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;
        var lines = new List<string>();
        foreach (FieldInfo f in type.GetFields(flags))
            if (!f.IsLiteral && (only == null || f.Name == only)) lines.Add(f.Name + " = " + Value(() => f.GetValue(null)));
        foreach (PropertyInfo p in type.GetProperties(flags))
            if (p.CanRead && (only == null || p.Name == only)) lines.Add(p.Name + " = " + Value(() => p.GetValue(null)));
        if (lines.Count == 0) throw new CommandError(type.Name + " has no public static " + (only ?? "member"));
        foreach (string line in lines) output.WriteLine("  " + type.Name + "." + line + " (static)");
    }

    static readonly Type[] EngineBases = { typeof(MonoBehaviour), typeof(Behaviour), typeof(Component), typeof(UnityEngine.Object), typeof(object) };

    /// <summary>"name = value" for each public field and readable property the component's own classes declare.</summary>
    static IEnumerable<string> Members(Component c)
    {
        var lines = new List<string>();
        var seen = new HashSet<string>();
        // Walks from the concrete class up to the first engine base, so a script's own base
        // classes are listed too; seen keeps the most derived member when names repeat.
        for (Type t = c.GetType(); t != null && !EngineBases.Contains(t); t = t.BaseType)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            foreach (FieldInfo f in t.GetFields(flags))
                if (seen.Add(f.Name) && !f.IsLiteral)
                    lines.Add(f.Name + " = " + Value(() => f.GetValue(f.IsStatic ? null : c)) + (f.IsStatic ? " (static)" : ""));
            foreach (PropertyInfo p in t.GetProperties(flags))
                if (p.CanRead && p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null && seen.Add(p.Name))
                    lines.Add(p.Name + " = " + Value(() => p.GetValue(p.GetGetMethod().IsStatic ? null : c)) + (p.GetGetMethod().IsStatic ? " (static)" : ""));
        }
        return lines;
    }

    static string Value(Func<object> get)
    {
        // A throwing getter prints its exception type in parentheses instead of stopping the
        // print; reflection wraps such exceptions, hence InnerException.
        try { return Format(get()); }
        catch (Exception e) { return "(" + (e.InnerException ?? e).GetType().Name + ")"; }
    }

    static string Format(object v)
    {
        // Tested before the general Unity object case; the object cast avoids Unity's overloaded
        // == so a component with no game object is told apart.
        if (v is Component loose && (object)loose.gameObject == null) return "a " + loose.GetType().Name + " made with new, on no object";
        // Unity's overloaded == makes a destroyed object print as "null".
        if (v is UnityEngine.Object o) return o == null ? "null" : o.name + " (" + o.GetType().Name + ")";
        if (v == null) return "null";
        if (v is string s) return "\"" + s + "\"";
        // At most three decimals, invariant culture: 0.5 prints "0.5", 1/3 prints "0.333".
        if (v is float f) return f.ToString("0.###", CultureInfo.InvariantCulture);
        if (v is double d) return d.ToString("0.###", CultureInfo.InvariantCulture);
        if (v is Vector3 p) return "(" + Format(p.x) + ", " + Format(p.y) + ", " + Format(p.z) + ")";
        if (v is IList list)
        {
            var items = list.Cast<object>().Take(8).Select(Format).ToList();
            // Prints the count and the first eight items: 22 ids print as [22] followed by eight
            // items and ", ...".
            return "[" + list.Count + "] {" + string.Join(", ", items) + (list.Count > 8 ? ", ..." : "") + "}";
        }
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }

    void Pref(string key)
    {
        if (!PlayerPrefs.HasKey(key)) { output.WriteLine("pref " + key + ": not set"); return; }
        string value;
        // Probes the stored type: string first, then int via the int.MinValue default, with the
        // second test catching an int really stored as int.MinValue, else float; it relies on the
        // getters returning the given default when the key holds another type.
        if (PlayerPrefs.GetString(key, null) != null) value = Format(PlayerPrefs.GetString(key));
        else if (PlayerPrefs.GetInt(key, int.MinValue) != int.MinValue || PlayerPrefs.GetInt(key, 0) == int.MinValue)
            value = PlayerPrefs.GetInt(key).ToString(CultureInfo.InvariantCulture);
        else value = Format(PlayerPrefs.GetFloat(key));
        output.WriteLine("pref " + key + " = " + value);
    }

    /// <summary>Stores a value as the game would find it saved on the device.</summary>
    static void SetPref(string key, string type, string text)
    {
        object value;
        string error;
        switch (type)
        {
            case "int": error = Game.Convert(text, typeof(int), out value); if (error == null) PlayerPrefs.SetInt(key, (int)value); break;
            case "float": error = Game.Convert(text, typeof(float), out value); if (error == null) PlayerPrefs.SetFloat(key, (float)value); break;
            // The string value is the rest of the line as joined, spaces included.
            case "string": error = null; PlayerPrefs.SetString(key, text); break;
            default: error = "pref wants int, float or string, not '" + type + "'"; break;
        }
        if (error != null) throw new CommandError(error);
    }

    void Load(string scene)
    {
        int index;
        try
        {
            // Numeric text is taken as a build index, anything else as a scene name; an unknown
            // one surfaces as ArgumentException.
            if (int.TryParse(scene, NumberStyles.Integer, CultureInfo.InvariantCulture, out index)) Engine.LoadScene(index);
            else Engine.LoadScene(scene);
        }
        catch (ArgumentException)
        {
            throw new CommandError("no scene '" + scene + "' in the build order");
        }
    }

    // ------------------------------------------------------------------ arguments

    static void Need(string[] a, int count, string usage)
    {
        if (a.Length < count) throw new CommandError("usage: " + usage);
    }

    static GameObject Object(string name)
    {
        GameObject go = Game.Find(name);
        if (go == null) throw new CommandError("no object '" + name + "'");
        return go;
    }

    static GameObject Active(GameObject go, string command)
    {
        if (!go.activeInHierarchy) throw new CommandError(command + ": " + Game.PathOf(go) + " is inactive");
        return go;
    }

    static int Int(string s)
    {
        int v;
        // Negative values are refused, so "frames -1" is an error rather than no frames.
        if (!int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) || v < 0)
            throw new CommandError("'" + s + "' is not a count");
        return v;
    }

    static float Float(string s)
    {
        float v;
        if (!float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
            throw new CommandError("'" + s + "' is not a number");
        return v;
    }

    static bool Bool(string s)
    {
        if (s == "true" || s == "on") return true;
        if (s == "false" || s == "off") return false;
        throw new CommandError("'" + s + "' is not true or false");
    }

    static KeyCode Key(string s)
    {
        KeyCode key;
        // Enum.TryParse would accept any digits as a value, so numeric text is refused; names
        // match case-insensitively, so escape gives Escape.
        if (!Enum.TryParse(s, true, out key) || int.TryParse(s, out _))
            throw new CommandError("unknown key '" + s + "'");
        return key;
    }
}
