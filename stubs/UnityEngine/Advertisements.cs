// Stand-in for the ads service: no ad is fetched; one "shows" until the host's viewer closes it.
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
        private static ShowOptions options;

        public static bool isShowing { get; private set; }

        public static bool IsReady()
        {
            return !isShowing;
        }

        public static bool IsReady(string placementId)
        {
            return !isShowing;
        }

        public static void Show()
        {
            Show(null, null);
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            isShowing = true;
            options = showOptions;
        }

        /// <summary>
        /// Host side: the viewer closes the ad that shows with this result.
        /// </summary>
        public static void Close(ShowResult result)
        {
            if (isShowing)
            {
                isShowing = false;
                options?.resultCallback?.Invoke(result);
            }
        }
    }
}
