/*
 * Connects the game to the IGAWorks LiveOps plugins. Awake sets the static instance and starts the
 * Android plugin, and OnApplicationPause ends or restarts the session as the app goes to the
 * background or returns. initLiveOpsWithUserId sets the user and initializes LiveOps, then
 * requests popup resources with notiPopup as the callback. ShowInformation uses the iOS plugin and
 * shows the "notice" popups once their data arrives.
 */
using UnityEngine;

public class TestLiveOps : MonoBehaviour {
	private static readonly string IGAWORKS_IOS_APPKEY = "YOUR_IOS_APPKEY";
	private static readonly string IGAWORKS_IOS_HASHKEY = "YOUR_IOS_HASHKEY";
	private static readonly string IGAWORKS_AOS_APPKEY = "YOUR_AOS_APPKEY";
	private static readonly string IGAWORKS_AOS_HASHKEY = "YOUR_AOS_HASHKEY";

	public static TestLiveOps instance;

	void Awake()
	{
		instance = this;
		IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication();
	}
	void Start ()
	{
		initIgaworks();
	}
	public void OnApplicationPause(bool pauseStatus)
	{
		// true when the app goes to the background. On return, the session restarts and LiveOps
		// resumes.
		if(pauseStatus) {
			Debug.Log("go to Background");
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();

		}else {
			Debug.Log("go to Foreground");
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
			Debug.Log("IgaworksUnityPluginAOS.Common.startSession();");
			IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.resume();
		}
	}
	void initIgaworks () {
	}

	// 구매요청이후 LiveOps에게 보낼 때
	private void ShopPopup(bool success)
	{
		if(success){
			IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.showPopUp("notice");
		}

	}
	// 정보 관련 버튼 눌렀을 때
	public void ShowInformation()
	{
		LiveOpsPluginIOS.LiveOpsSetCallbackHandler("TestLiveOps");
		// Each call adds another subscription, so calling it twice makes InforShow run twice per
		// response.
		LiveOpsPluginIOS.liveOpsPopupGetPopupsResponded += InforShow;
	}
	public void InforShow()
	{
		LiveOpsPluginIOS.LiveOpsPopupShowPopups ("notice");
	}

	// 초기화 컨트롤
	public void initLiveOpsWithUserId(string id)
	{  

		// Any exception is swallowed, and the remaining steps are silently skipped. For example,
		// if setUserId throws, initialize never runs.
		try{
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(id);
			IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.initialize();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.setNotificationIconStyle("ic_liveops_01","ic_liveops_02","ff9d261c"); // only android
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.resume();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.requestPopupResource();
			// notiPopup ignores its success argument and always shows the "notice" popup.
			IgaworksUnityAOS.IgaworksUnityPluginAOS.OnRequestPopupResource = notiPopup;

		}catch(System.Exception) {
		}
	}
	public void notiPopup(bool success)
	{
		IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.showPopUp("notice");	
	}
}
