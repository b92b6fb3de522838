// Stand-in for Unity's engine: Random, a seedable xorshift128 generator (Range int max-exclusive, float inclusive).
using System;

namespace UnityEngine
{
    public static class Random
    {
        static uint s0, s1, s2, s3;

        static Random()
        {
            // Unity seeds itself differently each run; a host or test calls InitState for repeatable runs.
            InitState(Environment.TickCount);
        }

        public static void InitState(int seed)
        {
            s0 = (uint)seed;
            s1 = s0 * 1812433253u + 1u;
            s2 = s1 * 1812433253u + 1u;
            s3 = s2 * 1812433253u + 1u;
        }

        static uint Next()
        {
            uint t = s0 ^ (s0 << 11);
            s0 = s1;
            s1 = s2;
            s2 = s3;
            s3 = s3 ^ (s3 >> 19) ^ t ^ (t >> 8);
            return s3;
        }

        // A float in 0..1, both ends included.
        public static float value
        {
            get { return (Next() & 0x007FFFFFu) * (1f / 8388607f); }
        }

        // min..max, both ends included.
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // min included, max left out; min when they are equal.
        public static int Range(int min, int max)
        {
            if (min < max)
                return unchecked(min + (int)(Next() % (uint)(max - min)));
            if (min > max)
                return unchecked(min - (int)(Next() % (uint)(min - max)));
            return min;
        }
    }
}
