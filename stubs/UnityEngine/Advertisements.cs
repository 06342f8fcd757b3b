// Stand-in for the engine's ad service: ready after Initialize, every ad shown reports Finished at once.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isSupported { get { return true; } }
        public static bool isInitialized { get; private set; }

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady() { return isInitialized; }
        public static bool IsReady(string zone) { return isInitialized; }

        public static void Show() { Show(null, null); }

        public static void Show(string zone, ShowOptions options)
        {
            Debug.Log("Advertisement shown: " + (zone ?? "default"));
            // Reports Finished at once and shows nothing; Unity's service reports only after the
            // ad has played.
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}
