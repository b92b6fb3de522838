// Stand-in for Unity's engine: the player loop and scene loading that Unity itself runs. The host drives it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        static readonly SortedDictionary<int, KeyValuePair<string, Action<string>>> scenes = new SortedDictionary<int, KeyValuePair<string, Action<string>>>();
        static int? pendingLoad;
        internal static bool building;

        /// <summary>The live game objects, in the order they were made.</summary>
        public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed).ToList(); } }

        internal static void Register(GameObject go) { objects.Add(go); }

        /// <summary>Forgets every object, scene, key state and clock: a fresh start for a run or a test.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            objects.Clear();
            destroyQueue.Clear();
            scenes.Clear();
            pendingLoad = null;
            building = false;
            Time.Reset();
            Input.Reset();
            Screen.Reset();
            Application.Reset();
            AudioListener.Reset();
            GUI.Reset();
        }

        /// <summary>Adds a scene to the build order: its index, name and the builder that creates its objects.</summary>
        public static void RegisterScene(int index, string name, Action<string> builder)
        {
            scenes[index] = new KeyValuePair<string, Action<string>>(name, builder);
        }

        internal static int SceneIndex(string name)
        {
            foreach (var s in scenes) if (s.Value.Key == name) return s.Key;
            return -1;
        }

        /// <summary>Asked by Application.LoadLevel: the scene is loaded at the end of this frame.</summary>
        internal static void RequestLoad(int index)
        {
            if (!scenes.ContainsKey(index)) { Debug.LogError("Level " + index + " couldn't be loaded because it is not in the build settings."); return; }
            pendingLoad = index;
        }

        internal static bool Loading { get { return pendingLoad.HasValue; } }

        public static void LoadScene(string name) { LoadScene(SceneIndex(name)); }

        /// <summary>Loads a scene now: destroys what isn't kept, builds the new scene, wakes it, and tells OnLevelWasLoaded.</summary>
        public static void LoadScene(int index)
        {
            pendingLoad = null;
            // An index that was never registered throws here, while Unity's scene loading logs an
            // error and loads nothing.
            if (!scenes.TryGetValue(index, out var scene)) throw new ArgumentException("No scene at index " + index);
            foreach (GameObject go in Objects.Where(o => o.transform.parent == null && !o.keptOnLoad)) DestroyNow(go);
            Application.loadedLevel = index;
            Application.loadedLevelName = scene.Key;
            int before = objects.Count;
            building = true;
            try { scene.Value(scene.Key); }
            finally { building = false; }
            foreach (GameObject go in objects.Skip(before).Where(o => !o.destroyed && o.transform.parent == null).ToList()) go.Activate();
            foreach (MonoBehaviour m in Behaviours()) if (m.HasMethod("OnLevelWasLoaded")) m.ReceiveMessage("OnLevelWasLoaded", index);
        }

        static List<MonoBehaviour> Behaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in Objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToList())
                        if (c is MonoBehaviour m && m.enabledValue && !m.destroyed) list.Add(m);
            return list;
        }

        static bool Live(MonoBehaviour m) { return !m.destroyed && m.enabledValue && m.gameObject.activeInHierarchy; }

        /// <summary>One frame of Unity's player loop, dt seconds of real time.</summary>
        public static void Frame(float dt)
        {
            Time.Advance(dt);
            List<MonoBehaviour> live = Behaviours();
            foreach (MonoBehaviour m in live)
                if (!m.started && Live(m)) { m.started = true; m.Call("Start"); }
            // FixedUpdate runs exactly once per frame whenever time is not paused, whatever dt is.
            // Unity runs it on a fixed timestep, zero or more times per frame.
            if (Time.timeScale > 0f) foreach (MonoBehaviour m in live) if (m.started && Live(m)) m.Call("FixedUpdate");
            foreach (MonoBehaviour m in live) if (m.started && Live(m)) m.Call("Update");
            foreach (MonoBehaviour m in AllScripts()) if (!m.destroyed) m.RunInvokes();
            foreach (MonoBehaviour m in AllScripts()) m.RunCoroutines(false);
            foreach (GameObject go in Objects)
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToList())
                        if (!c.destroyed && !(c is MonoBehaviour) && (!(c is Behaviour b) || b.enabledValue)) c.EngineUpdate(Time.deltaTime);
            foreach (MonoBehaviour m in live) if (m.started && Live(m)) m.Call("LateUpdate");
            // OnGUI is called once per frame here, while Unity calls it once for each GUI event,
            // usually several times per frame.
            foreach (MonoBehaviour m in live) if (m.started && Live(m)) m.Call("OnGUI");
            foreach (MonoBehaviour m in AllScripts()) m.RunCoroutines(true);
            Input.EndFrame();
            foreach (var due in destroyQueue.Where(d => Time.timeAsDouble >= d.Value - 1e-6).ToList())
            {
                destroyQueue.Remove(due);
                DestroyNow(due.Key);
            }
            if (pendingLoad.HasValue) LoadScene(pendingLoad.Value);
        }

        public static void Frames(int count, float dt)
        {
            for (int i = 0; i < count; i++) Frame(dt);
        }

        static List<MonoBehaviour> AllScripts()
        {
            return Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(m => !m.destroyed).ToList();
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            destroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.timeAsDouble + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.Skip(1).ToList()) DestroyNow(c);
                go.destroyed = true;
                go.transform.destroyed = true;
                go.transform.SetParent(null, false);
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                if (c is MonoBehaviour m && m.awakened)
                {
                    if (m.enabledValue && m.gameObject.activeInHierarchy) m.Call("OnDisable");
                    m.Call("OnDestroy");
                    m.StopAllCoroutines();
                }
                c.destroyed = true;
                c.gameObject.RemoveComponent(c);
            }
            else obj.destroyed = true;
        }
    }
}
