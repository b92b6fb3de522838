// Stand-in for Facebook's Unity SDK: FB.Init, and FB.FeedShare answering with a result made from what was shared.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public class FeedShareRequest
    {
        public string toId;
        public Uri link;
        public string linkName;
        public string linkCaption;
        public string linkDescription;
        public Uri picture;
        public string mediaSource;
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>When set, the viewer cancels each share dialog.</summary>
        public static bool CancelShares;

        /// <summary>When set, each share fails with this error.</summary>
        public static string ShareError;

        /// <summary>Every share asked for, in order.</summary>
        public static readonly List<FeedShareRequest> Shares = new List<FeedShareRequest>();

        /// <summary>
        /// This stub calls onInitComplete at once and ignores onHideUnity and authResponse, whereas
        /// the real SDK initializes asynchronously and calls back only once that finishes.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity, string authResponse)
        {
            IsInitialized = true;
            if (onInitComplete != null)
                onInitComplete();
        }

        public static void FeedShare(string toId, Uri link, string linkName, string linkCaption, string linkDescription,
            Uri picture, string mediaSource, FacebookDelegate<IShareResult> callback)
        {
            FeedShareRequest request = new FeedShareRequest
            {
                toId = toId, link = link, linkName = linkName, linkCaption = linkCaption,
                linkDescription = linkDescription, picture = picture, mediaSource = mediaSource
            };
            Shares.Add(request);
            ShareResult result = new ShareResult();
            // Without Init this stub answers with an error result, whereas the real SDK throws.
            if (!IsInitialized)
                result.Error = "FB.Init() has not been called";
            else if (!string.IsNullOrEmpty(ShareError))
                result.Error = ShareError;
            else if (CancelShares)
            {
                result.Cancelled = true;
                result.RawResult = "{\"cancelled\":true}";
            }
            else
            {
                result.PostId = Shares.Count.ToString();
                result.RawResult = "{\"postId\":\"" + result.PostId + "\",\"link\":\"" + link + "\",\"name\":\"" + linkName
                    + "\",\"caption\":\"" + linkCaption + "\",\"description\":\"" + linkDescription + "\"}";
            }
            if (callback != null)
                callback(result);
        }

        public static void Reset()
        {
            IsInitialized = false;
            CancelShares = false;
            ShareError = null;
            Shares.Clear();
        }
    }
}
