// Stand-in for Unity's engine: Animator, whose parameters are kept and read back (no state machine runs).
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        Dictionary<string, float> values = new Dictionary<string, float>();
        int ownerId;

        public float speed = 1f;
        public bool applyRootMotion;

        /// <summary>The parameters; a copy made by Instantiate starts with none set, as Unity's defaults.</summary>
        Dictionary<string, float> Values
        {
            get
            {
                if (ownerId != GetInstanceID()) { values = new Dictionary<string, float>(); ownerId = GetInstanceID(); }
                return values;
            }
        }

        float Get(string name)
        {
            float v;
            return Values.TryGetValue(name, out v) ? v : 0f;
        }

        public void SetBool(string name, bool value) { Values[name] = value ? 1f : 0f; }
        public bool GetBool(string name) { return Get(name) != 0f; }
        public void SetInteger(string name, int value) { Values[name] = value; }
        public int GetInteger(string name) { return (int)Get(name); }

        /// <summary>A trigger stays set (GetBool answers true) until it is reset.</summary>
        public void SetTrigger(string name) { Values[name] = 1f; }
    }
}
