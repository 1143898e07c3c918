// Stand-in for Unity Ads (UnityEngine.Advertisements): after Initialize an ad is ready from the next frame; shown, it plays for one second (60 frames, whatever Time.timeScale) to its end, and the next ad is ready on the frame after. The setting "Ads.Fail" = "true" keeps every ad from loading.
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
        public Action<ShowResult> resultCallback { get; set; }
    }

    public static class Advertisement
    {
        const int PlayFrames = 60;

        static PluginRunner world; // destroyed, so equal to null, once the host resets the world
        static bool showing;
        static int readyFrame;

        public static void Initialize(string gameId, bool testMode)
        {
            Debug.Log("UnityAds: Initialize " + gameId + (testMode ? " (test mode)" : ""));
            if (world != null)
                return;
            world = PluginRunner.Ins;
            showing = false;
            readyFrame = Time.frameCount + 1;
        }

        public static bool IsReady(string placementId)
        {
            return world != null && !showing && Time.frameCount >= readyFrame && EngineHost.Setting("Ads.Fail", "false") != "true";
        }

        // An ad that is not ready answers Failed at once.
        public static void Show(string placementId, ShowOptions showOptions)
        {
            Action<ShowResult> callback = showOptions == null ? null : showOptions.resultCallback;
            if (!IsReady(placementId))
            {
                Debug.Log("UnityAds: " + placementId + " is not ready");
                if (callback != null)
                    callback(ShowResult.Failed);
                return;
            }
            Debug.Log("UnityAds: showing " + placementId);
            showing = true;
            PluginRunner.Later(PlayFrames, () =>
            {
                showing = false;
                readyFrame = Time.frameCount + 1;
                if (callback != null)
                    callback(ShowResult.Finished);
            });
        }
    }
}
