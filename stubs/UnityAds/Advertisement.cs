// Stand-in for the Unity Ads service: no ad is fetched or shown; a rewarded show reports Finished
// once the service is initialised and Failed before.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        static bool initialized;

        /// <summary>Set by a test: the result the next rewarded show reports.</summary>
        public static ShowResult? nextResult;

        public static void Initialize(string gameId) => initialized = true;

        /// <summary>An interstitial ad.</summary>
        public static void Show() => Debug.Log("ad: an interstitial ad showed");

        public static void Show(string placementId, ShowOptions options)
        {
            var result = nextResult ?? (initialized ? ShowResult.Finished : ShowResult.Failed);
            nextResult = null;
            Debug.Log("ad: " + placementId + " " + result);
            options.resultCallback?.Invoke(result);
        }
    }
}
