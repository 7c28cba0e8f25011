// Stand-in for the Unity Ads service (UnityEngine.Advertisements): a rewarded video's result comes on
// the next frame, and is what the viewer did: Finished unless the host or a test sets ViewerResult.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static ShowResult ViewerResult = ShowResult.Finished;
        static bool s_bInitialized;

        public static bool isSupported { get { return true; } }

        public static void Initialize(string gameId, bool testMode)
        {
            s_bInitialized = true;
        }

        public static bool IsReady(string placementId)
        {
            return s_bInitialized;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Console.WriteLine("[ads] rewarded video shown");
            ShowResult result = ViewerResult;
            Engine.Later(() => showOptions.resultCallback(result));
        }

        internal static void Reset()
        {
            s_bInitialized = false;
            ViewerResult = ShowResult.Finished;
        }
    }
}
