// Stand-in for Unity's engine: SystemInfo, what the machine running the game has.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        /// <summary>The memory this machine makes available, in megabytes.</summary>
        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); }
        }
    }
}
