// Stand-in for Unity's engine: GameObject, with its components, activation, tags, messages and lookups.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool active = true;

        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            components.Add(new Transform { gameObjectRef = this });
            if (register) Engine.Register(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == active) return;
            if (value)
            {
                active = true;
                Activate();
            }
            else
            {
                var wasActive = AllBehaviours(true).Where(b => b.gameObject.activeInHierarchy && b.enabled).ToList();
                active = false;
                foreach (MonoBehaviour b in wasActive) b.Deactivated();
            }
        }

        /// <summary>Awake and OnEnable for every script of this tree that has just become live.</summary>
        internal void Activate()
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in AllBehaviours(true).ToList()) if (b.gameObject.activeInHierarchy) b.Activated();
        }

        IEnumerable<MonoBehaviour> AllBehaviours(bool children)
        {
            foreach (Component c in components.ToList()) if (c is MonoBehaviour m && !m.destroyed) yield return m;
            if (children)
                foreach (Transform t in transform.children.ToList())
                    foreach (MonoBehaviour m in t.gameObject.AllBehaviours(true)) yield return m;
        }

        /// <summary>
        /// A tag that was never defined just compares false here, while Unity reports the tag as
        /// not defined.
        /// </summary>
        public bool CompareTag(string value) { return tag == value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.gameObjectRef = this;
            components.Add(c);
            c.OnEngineCreated();
            if (c is MonoBehaviour m && activeInHierarchy) m.Activated();
            return c;
        }

        internal void RemoveComponent(Component c) { components.Remove(c); }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type && !c.destroyed);
        }

        public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }

        public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            found.AddRange(GetComponents<T>());
            foreach (Transform t in transform.children) t.gameObject.Collect(found, includeInactive);
        }

        /// <summary>Calls the method of that name on every script of this object, by reflection.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (MonoBehaviour m in AllBehaviours(false).ToList())
                received |= m.ReceiveMessage(methodName, value);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        /// <summary>An active object by name, or by a path "a/b/c" from a root ("/a/b" starts at a root).</summary>
        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in Engine.Objects.Where(o => o.transform.parent == null && o.name == parts[0]))
                {
                    Transform t = root.transform.Find(string.Join("/", parts.Skip(1)));
                    if (parts.Length == 1) t = root.transform;
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                if (name.StartsWith("/")) return null;
                return Engine.Objects.Select(o => o.transform.Find(name)).FirstOrDefault(t => t != null && t.gameObject.activeInHierarchy)?.gameObject;
            }
            return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

        /// <summary>
        /// A tag that was never defined gives an empty array here, while Unity throws a
        /// UnityException for it.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        /// <summary>A copy of this tree (objects and components, fields copied later by Instantiate).</summary>
        internal GameObject CopyTree(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name, true) { tag = tag, layer = layer, active = active };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.CopyLocal(transform);
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in components.Skip(1))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                cc.gameObjectRef = copy;
                if (c is Behaviour b) ((Behaviour)cc).enabledValue = b.enabledValue;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in transform.children.ToList()) child.gameObject.CopyTree(copy.transform, map);
            foreach (Component cc in copy.components.Skip(1)) cc.OnEngineCreated();
            return copy;
        }
    }
}
