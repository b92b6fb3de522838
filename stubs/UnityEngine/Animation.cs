// Stand-in for Unity's engine: the legacy Animation component, its AnimationState and AnimationClip, and WrapMode.
// Clips play for their length in game time; no pose is sampled.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public sealed class AnimationClip : Object
    {
        /// <summary>The clip's length in seconds; one second unless the host sets it.</summary>
        public float length = 1f;
        public WrapMode wrapMode;
    }

    public sealed class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public bool enabled;
        public float speed = 1f;
        public float time;
        public float weight;
        public WrapMode wrapMode;

        public float length { get { return clip.length; } }

        /// <summary>Stops at the clip's end unless it loops, ping-pongs or clamps forever.</summary>
        internal bool StopsAtEnd
        {
            get
            {
                WrapMode mode = wrapMode != WrapMode.Default ? wrapMode : clip.wrapMode;
                return mode != WrapMode.Loop && mode != WrapMode.PingPong && mode != WrapMode.ClampForever;
            }
        }
    }

    public sealed class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();
        WrapMode wrap;
        int ownerId;

        /// <summary>The wrap mode of every state (set on those there are and on those made later).</summary>
        public WrapMode wrapMode
        {
            get { return wrap; }
            set
            {
                wrap = value;
                foreach (AnimationState s in States) s.wrapMode = value;
            }
        }

        /// <summary>
        /// The states; a copy made by Instantiate gets fresh states of the same clips, stopped.
        /// </summary>
        List<AnimationState> States
        {
            get
            {
                if (ownerId != GetInstanceID())
                {
                    var fresh = new List<AnimationState>();
                    foreach (AnimationState s in states) fresh.Add(new AnimationState { name = s.name, clip = s.clip, wrapMode = s.wrapMode });
                    states = fresh;
                    ownerId = GetInstanceID();
                }
                return states;
            }
        }

        /// <summary>The state of that name, made on first ask with a clip of that name (one second long).</summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState found = Find(name);
                if (found != null) return found;
                AnimationClip made = new AnimationClip { name = name };
                AddClip(made, name);
                return Find(name);
            }
        }

        AnimationState Find(string name)
        {
            foreach (AnimationState s in States) if (s.name == name) return s;
            return null;
        }

        public void AddClip(AnimationClip clip, string newName)
        {
            AnimationState old = Find(newName);
            if (old != null) States.Remove(old);
            States.Add(new AnimationState { name = newName, clip = clip, wrapMode = wrap });
        }

        public bool isPlaying
        {
            get
            {
                foreach (AnimationState s in States) if (s.enabled) return true;
                return false;
            }
        }

        public bool IsPlaying(string name)
        {
            AnimationState s = Find(name);
            return s != null && s.enabled;
        }

        /// <summary>Plays the state and stops the others; a state that already plays goes on without rewinding.</summary>
        public bool Play(string animation)
        {
            AnimationState target = this[animation];
            foreach (AnimationState s in States)
                if (s != target && s.enabled) Rewind(s);
            target.enabled = true;
            target.weight = 1f;
            return true;
        }

        public void Stop()
        {
            foreach (AnimationState s in States) Rewind(s);
        }

        public void Stop(string name)
        {
            AnimationState s = Find(name);
            if (s != null) Rewind(s);
        }

        static void Rewind(AnimationState s)
        {
            s.enabled = false;
            s.time = 0f;
            s.weight = 0f;
        }

        internal override void EngineUpdate(float deltaTime)
        {
            foreach (AnimationState s in States)
            {
                if (!s.enabled) continue;
                s.time += deltaTime * s.speed;
                bool atEnd = s.speed < 0f ? s.time <= 0f : s.time >= s.length;
                if (atEnd && s.StopsAtEnd) Rewind(s);
            }
        }
    }
}
