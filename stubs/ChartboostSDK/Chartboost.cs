// Stand-in for Chartboost's SDK: caches and shows ads; a shown rewarded video plays VideoSeconds, then pays Reward.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
    /// <summary>
    /// A shown rewarded video plays for VideoSeconds of real time, then completes with Reward and is dismissed;
    /// an interstitial is closed as soon as it is shown. The MonoBehaviour is the playing video's screen.
    /// </summary>
    public class Chartboost : MonoBehaviour
    {
        /// <summary>Whether the ad network has an ad to give when one is cached; with no fill nothing becomes cached.</summary>
        public static bool Fill = true;

        /// <summary>How long a shown rewarded video plays, in real (unscaled) seconds.</summary>
        public static float VideoSeconds = 1f;

        /// <summary>The reward a completed rewarded video pays, as set on the ad network's dashboard.</summary>
        public static int Reward = 1;

        /// <summary>Every call the game made, in order, as "method:location".</summary>
        public static readonly List<string> Requests = new List<string>();

        public static readonly List<CBLocation> ShownInterstitials = new List<CBLocation>();
        public static readonly List<CBLocation> ShownRewardedVideos = new List<CBLocation>();

        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action<CBLocation> didDismissRewardedVideo;

        static readonly HashSet<CBLocation> cachedVideos = new HashSet<CBLocation>();
        static readonly HashSet<CBLocation> cachedInterstitials = new HashSet<CBLocation>();
        static Chartboost playing;

        CBLocation location;
        float played;
        bool ended;

        public static bool hasRewardedVideo(CBLocation location)
        {
            Requests.Add("hasRewardedVideo:" + location);
            return cachedVideos.Contains(location);
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            Requests.Add("cacheRewardedVideo:" + location);
            if (Fill)
                cachedVideos.Add(location);
        }

        /// <summary>Plays the cached video of that location, if there is one and no other video is playing.</summary>
        public static void showRewardedVideo(CBLocation location)
        {
            Requests.Add("showRewardedVideo:" + location);
            if (playing != null || !cachedVideos.Remove(location))
                return;
            ShownRewardedVideos.Add(location);
            GameObject screen = new GameObject("Chartboost rewarded video");
            DontDestroyOnLoad(screen);
            playing = screen.AddComponent<Chartboost>();
            playing.location = location;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            Requests.Add("cacheInterstitial:" + location);
            if (Fill)
                cachedInterstitials.Add(location);
        }

        /// <summary>Shows the cached interstitial of that location, if there is one; it is closed at once.</summary>
        public static void showInterstitial(CBLocation location)
        {
            Requests.Add("showInterstitial:" + location);
            if (cachedInterstitials.Remove(location))
                ShownInterstitials.Add(location);
        }

        /// <summary>The viewer closes the playing video before its end: it is dismissed without a reward.</summary>
        public static void SkipVideo()
        {
            if (playing != null)
                playing.End(false);
        }

        void Update()
        {
            played += Time.unscaledDeltaTime;
            if (played >= VideoSeconds)
                End(true);
        }

        void End(bool completed)
        {
            if (ended)
                return;
            ended = true;
            if (playing == this)
                playing = null;
            Destroy(gameObject);
            if (completed && didCompleteRewardedVideo != null)
                didCompleteRewardedVideo(location, Reward);
            if (didDismissRewardedVideo != null)
                didDismissRewardedVideo(location);
        }

        /// <summary>Forgets records, caches and settings and drops a playing video; listeners stay subscribed.</summary>
        public static void Reset()
        {
            Fill = true;
            VideoSeconds = 1f;
            Reward = 1;
            Requests.Clear();
            ShownInterstitials.Clear();
            ShownRewardedVideos.Clear();
            cachedVideos.Clear();
            cachedInterstitials.Clear();
            if (playing != null)
                Destroy(playing.gameObject);
            playing = null;
        }
    }
}
