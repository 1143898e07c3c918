/*
 * Persistent object that signs the player in to a game service at startup and records the outcome
 * in evneniaNewisLogin. Start publishes the static instance, configures Google Play Games with
 * saved games enabled, activates it and authenticates the local user asynchronously. The iOS Game
 * Center path chains initialization, login and then Social authentication through callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class ServerDataWithLogin : MonoBehaviour
{
    public int checkSum = 0;
    public static ServerDataWithLogin instance;
    public bool isFirstAccess;
    public bool evneniaNewisLogin = false;
    public bool isGDPRShow;

    // Start is called before the first frame update
    void Start()
    {
        isFirstAccess = true;
        instance = this;
        checkSum = 0; //0:늘 초기화됨

        evneniaNewisLogin = false;
        LoginGoogle();
        // Keeps this object's GameObject alive across scene loads, such as the one
        // ChangeSceneToMiddleMainScene starts.
        DontDestroyOnLoad(this);
    }

    void LoginGoogle()
    {
        PlayGamesClientConfiguration configuration = new PlayGamesClientConfiguration.Builder().EnableSavedGames().Build();
        PlayGamesPlatform.InitializeInstance(configuration);
        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();

        // The callback arrives later, so evneniaNewisLogin stays false from Start until
        // authentication finishes.
        Social.localUser.Authenticate((bool success, string debugMsg) => {
            if (success)
            {
                evneniaNewisLogin = true;
            }
            else
            {
                evneniaNewisLogin = false;
            }
        });
    }

    public void ChangeSceneToMiddleMainScene()
    {
        SceneManager.LoadScene("MiddleMainScene");
    }

    #region iOS-gamecenter
    public Mad.MadSocialInterface _iosGcMgr;
    #endregion

    #region iOS-gamecenter
    void initIOSGC()
    {
        _iosGcMgr = Mad.MadIOSGC.instance;
        // Calls run in the order initIOSGC, onIOSGCInitializedResult, onIOSGCLogin,
        // onIOSGCLoginResult; a failure at either step leaves the flag false.
        _iosGcMgr.initialized(new Mad.MadSocialInterface.InitDelegte(onIOSGCInitializedResult));
    }

    void onIOSGCInitializedResult(bool success)
    {
        if (success)
        {
            onIOSGCLogin();
        }
        else
        {
            evneniaNewisLogin = false;
        }
    }

    void onIOSGCLogin()
    {
        _iosGcMgr.login(new Mad.MadSocialInterface.LoginDelegte(onIOSGCLoginResult));
    }

    void onIOSGCLoginResult(bool success)
    {
        Debug.Log("onIOSGCLoginResult : " + success);
        if (success)
        {
            Social.localUser.Authenticate((bool success_, string debugMsg) => {
                if (success_)
                {
                    evneniaNewisLogin = true;
                }
                else
                {
                    evneniaNewisLogin = false;
                }
            });
            // The flag is set true right after Game Center login, before the Authenticate callback
            // runs; that callback may later set it false.
            evneniaNewisLogin = true;
        }
        else
        {
            evneniaNewisLogin = false;
        }
    }
    #endregion
}
