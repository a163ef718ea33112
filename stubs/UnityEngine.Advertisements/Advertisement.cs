// Stand-in for Unity Ads (UnityEngine.Advertisements): every placement is ready; Show writes the
// placement and reports a finished ad. Only a test's own call sets another result, for one show.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isShowing { get { return false; } }

        public static ShowResult nextResultForTests = ShowResult.Finished;

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Console.WriteLine("ad: " + placementId);
            ShowResult result = nextResultForTests;
            nextResultForTests = ShowResult.Finished;
            options.resultCallback?.Invoke(result);
        }
    }
}
