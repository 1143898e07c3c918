// Stand-in for the IGAWorks LiveOps plugin (IgaworksUnityAOS and the iOS LiveOpsPluginIOS): each call is logged; a popup resource request answers on the next frame.
using UnityEngine;

namespace IgaworksUnityAOS
{
    public class IgaworksUnityPluginAOS
    {
        public delegate void RequestPopupResourceDelegate(bool result);

        public static RequestPopupResourceDelegate OnRequestPopupResource;

        static void Log(string call)
        {
            Debug.Log("IGAWorks: " + call);
        }

        public static void InitPlugin()
        {
            Log("InitPlugin");
        }

        public class Common
        {
            public static void startApplication() { Log("startApplication"); }
            public static void startSession() { Log("startSession"); }
            public static void endSession() { Log("endSession"); }
            public static void setUserId(string userId) { Log("setUserId " + userId); }
        }

        public class LiveOps
        {
            public static void initialize() { Log("LiveOps.initialize"); }
            public static void resume() { Log("LiveOps.resume"); }
            public static void showPopUp(string spaceKey) { Log("LiveOps.showPopUp " + spaceKey); }

            public static void setNotificationIconStyle(string smallIcon, string largeIcon, string color)
            {
                Log("LiveOps.setNotificationIconStyle " + smallIcon + " " + largeIcon + " " + color);
            }

            // The resources are ready on the next frame; the delegate is read then, so it may be set after this call.
            public static void requestPopupResource()
            {
                Log("LiveOps.requestPopupResource");
                PluginRunner.Later(1, () =>
                {
                    RequestPopupResourceDelegate callback = OnRequestPopupResource;
                    if (callback != null)
                        callback(true);
                });
            }
        }
    }
}

public class LiveOpsPluginIOS
{
    public delegate void PopupGetPopupsResponded();

    // Raised by the iOS SDK only; this Android build never raises it.
    public static event PopupGetPopupsResponded liveOpsPopupGetPopupsResponded;

    public static void LiveOpsPopupShowPopups(string spaceKey)
    {
        Debug.Log("LiveOps iOS: show popups " + spaceKey);
    }

    public static void LiveOpsSetCallbackHandler(string handlerName)
    {
        Debug.Log("LiveOps iOS: callback handler " + handlerName);
    }
}
