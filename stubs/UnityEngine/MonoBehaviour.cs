// Stand-in for Unity's engine: MonoBehaviour, the base of every script, with its messages, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        internal bool done;
        internal double resumeAt;
        internal object waitingOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
        }

        /// <summary>Runs the routine to its next yield, or to its end.</summary>
        internal void Step()
        {
            waitingOn = null;
            bool more;
            try { more = routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (!more) { done = true; return; }
            object current = routine.Current;
            if (current is WaitForSeconds w) resumeAt = Time.timeAsDouble + w.seconds;
            else if (current is IEnumerator nested && !(current is CustomYieldInstruction)) current = owner.StartCoroutine(nested);
            waitingOn = current;
        }

        internal bool Ready(bool endOfFrame)
        {
            if (waitingOn is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (waitingOn is WaitForSeconds) return Time.timeAsDouble >= resumeAt - 1e-6;
            if (waitingOn is Coroutine c) return c.done;
            if (waitingOn is CustomYieldInstruction y) return !y.keepWaiting;
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awakened;
        internal bool started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal readonly List<KeyValuePair<string, double>> invokes = new List<KeyValuePair<string, double>>();

        public static void print(object message) { Debug.Log(message); }

        internal void Activated()
        {
            if (Engine.building) return;
            if (!awakened)
            {
                awakened = true;
                Call("Awake");
                if (destroyed || !gameObject.activeInHierarchy) return;
            }
            if (enabledValue) Call("OnEnable");
        }

        internal void Deactivated()
        {
            if (Engine.building || !awakened) return;
            Call("OnDisable");
        }

        static readonly Dictionary<string, MethodInfo[]> methodCache = new Dictionary<string, MethodInfo[]>();

        static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + "." + name;
            if (!methodCache.TryGetValue(key, out MethodInfo[] found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod));
                methodCache[key] = found = list.ToArray();
            }
            return found;
        }

        internal bool HasMethod(string name) { return Methods(GetType(), name).Length > 0; }

        /// <summary>Calls a method of this script by name, as Unity's messages do; false when there is none.</summary>
        internal bool ReceiveMessage(string name, object value)
        {
            MethodInfo[] candidates = Methods(GetType(), name);
            if (candidates.Length == 0) return false;
            MethodInfo method = candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && value != null && m.GetParameters()[0].ParameterType.IsInstanceOfType(value))
                ?? candidates.FirstOrDefault(m => m.GetParameters().Length == 0)
                ?? candidates[0];
            object[] args = method.GetParameters().Length == 0 ? null
                : new[] { value ?? (method.GetParameters()[0].ParameterType.IsValueType ? Activator.CreateInstance(method.GetParameters()[0].ParameterType) : null) };
            try
            {
                object result = method.Invoke(this, args);
                if (result is IEnumerator routine) StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return true;
        }

        internal void Call(string name) { ReceiveMessage(name, null); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Begin(routine, null); }

        public Coroutine StartCoroutine(string methodName, object value = null)
        {
            MethodInfo method = Methods(GetType(), methodName).FirstOrDefault();
            if (method == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            return Begin((IEnumerator)method.Invoke(this, args), methodName);
        }

        Coroutine Begin(IEnumerator routine, string methodName)
        {
            var c = new Coroutine(this, routine, methodName);
            coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(string methodName) { Stop(c => c.methodName == methodName); }
        public void StopAllCoroutines() { Stop(c => true); }

        void Stop(Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in coroutines.Where(which).ToList()) { c.done = true; coroutines.Remove(c); }
        }

        /// <summary>Resumes the coroutines whose wait is over; drops them when the object has gone inactive.</summary>
        internal void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (c.done || !gameObject.activeInHierarchy) { c.done = true; coroutines.Remove(c); continue; }
                if (c.Ready(endOfFrame)) c.Step();
                if (c.done) coroutines.Remove(c);
            }
        }

        public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<string, double>(methodName, Time.timeAsDouble + time)); }

        internal void RunInvokes()
        {
            foreach (var due in invokes.Where(i => Time.timeAsDouble >= i.Value - 1e-6).ToList())
            {
                invokes.Remove(due);
                // A name with no matching method is dropped silently here when it comes due, since
                // Call's false result is ignored; Unity logs an error that the method couldn't be
                // called.
                Call(due.Key);
                if (destroyed) return;
            }
        }
    }
}
