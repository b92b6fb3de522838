// Stand-in for Unity's engine: Application, scene loading through the build order, links and quitting recorded.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }
        public static string loadedLevelName { get; internal set; } = "";
        public static bool isLoadingLevel { get { return Engine.Loading; } }
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>What OpenURL was asked to open, and whether Quit was asked, for the host and tests to read.</summary>
        public static readonly List<string> openedUrls = new List<string>();
        public static bool quitRequested;

        public static void LoadLevel(int index) { Engine.RequestLoad(index); }

        public static void LoadLevel(string name)
        {
            int index = Engine.SceneIndex(name);
            if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded because it is not in the build settings.");
            else Engine.RequestLoad(index);
        }

        public static void OpenURL(string url)
        {
            openedUrls.Add(url);
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Quit");
        }

        internal static void Reset()
        {
            loadedLevel = 0;
            loadedLevelName = "";
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            openedUrls.Clear();
            quitRequested = false;
        }
    }
}
