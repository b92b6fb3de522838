// Stand-in for Unity's engine: WWW, which reads file:// URLs at once; there is no network, so other URLs fail.
using System;
using System.IO;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        public WWW(string url)
        {
            this.url = url;
            if (!url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                error = "Cannot connect to destination host";
                return;
            }
            string path = Uri.UnescapeDataString(url.Substring("file://".Length));
            if (File.Exists(path)) bytes = File.ReadAllBytes(path);
            else error = "Couldn't open file " + path;
        }

        /// <summary>Unity keeps downloaded bundles in a cache by version; here it loads the URL as WWW does.</summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

        public string url { get; }
        public string error { get; }
        public byte[] bytes { get; } = new byte[0];
        public override bool keepWaiting { get { return false; } }

        public void Dispose() { }
    }
}
