/*
 * Wraps Google Play Games saved-game storage for one fixed save slot, behind a singleton
 * component. Saving keeps the string in loadedData, opens the slot (conflicts resolved by longest
 * playtime) and commits it as the UTF-8 bytes of its Base64 form. Loading opens the same slot,
 * reads the bytes, and ProcessCloudData decodes them and strips quotes and braces into the flat
 * token array strDataList before InifileParser is called. isProcessing is set when a request
 * starts and cleared by the callback that ends it; coroutines poll it to wait, and LoadFromCloud
 * refuses to start while it is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public class PlayCloudDataManager : MonoBehaviour
{
    public string strData;

    /// <summary>
    /// Index of the first double quote in the decoded text; when there is none it is -1, Substring
    /// throws, and control goes to the error popup.
    /// </summary>
    public int cut1;
    /// <summary>
    /// Tokens from splitting on both ':' and ',', so keys and values end up side by side in one
    /// flat array.
    /// </summary>
    public string[] strDataList;

    static PlayCloudDataManager instance;
    public bool isLoingGoogle;

    const string m_saveFileName = "DefaultSave";


    #region Singletone
    /// <summary>
    /// Returns the cached instance, else one already in the scene, else a new GameObject with this
    /// component added.
    /// </summary>
    public static PlayCloudDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = GameObject.FindObjectOfType<PlayCloudDataManager>();
                if (instance == null)
                {
                    instance = new GameObject("PlayGameCloudData").AddComponent<PlayCloudDataManager>();
                }
            }
            return instance;
        }
    }
    #endregion
    /// <summary>
    /// Stays true from the start of a save, load or list request until its final callback runs.
    /// </summary>
    public bool isProcessing { get; private set; }
    public string loadedData { get; private set; }

    public bool isAuthenticated
    {
        get { return Social.localUser.authenticated; }
    }

    /// <summary>
    /// Builds a configuration with saved games enabled, installs it and activates Play Games as
    /// Social.Active, which the casts to PlayGamesPlatform in the request methods rely on.
    /// </summary>
    void InitiatePlayGames()
    {
        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
            .EnableSavedGames().Build();

        PlayGamesPlatform.InitializeInstance(config);
        PlayGamesPlatform.DebugLogEnabled = false;

        PlayGamesPlatform.Activate();
    }

    private void Awake()
    {
    }

    public void Login()
    {
        // On success the Play Games user id goes to GoogleManager, then user data is loaded and
        // the main buttons are set up; failure only logs.
        Social.localUser.Authenticate((bool success) =>
        {
            if (!success)
            {
                Debug.Log("Fail Login");
            }
            else
            {
                GoogleManager.instance._IDtoken = PlayGamesPlatform.Instance.GetUserId();
                ServerManager.instance.LoadUserData();
                MainButtonManager.Instance.InitButtonSetting();
            }
        });

    }

    /// <summary>
    /// 바이트 배열을 파싱해서 저장된 정보를 사용합니다
    /// <para>cloudData : 클라우드에서 불러온 데이터 </para>
    /// </summary>
    private void ProcessCloudData(byte[] cloudData)//데이터로드. 여기서 파싱해서 데이터 가지고 있어.
    {
        if (cloudData == null)
            return;                  // Nothing to process
        try
        {
            string strTemp = Encoding.Default.GetString(cloudData);

            // The stored bytes are ASCII Base64 text, as written by StringToBytes, so they are
            // turned back into chars, Base64-decoded, then read as UTF-8 to recover the original
            // string.
            char[] delimiterCharacters = Encoding.Default.GetChars(cloudData);
            byte[] bytes = System.Convert.FromBase64CharArray(delimiterCharacters, 0, delimiterCharacters.Length);


            char[] delimiterCharacters2 = Encoding.UTF8.GetChars(bytes);

            strData = new string(delimiterCharacters2);
            cut1 = strData.IndexOf("\"");

            //문자열 잘라서 다시 저장해줌.
            strData = strData.Substring(cut1);

            strData = strData.Replace("\"", string.Empty);
            if (strData.Contains("{"))
            {
                strData = strData.Replace("{", string.Empty);
            }

            if (strData.Contains("}"))
            {
                strData = strData.Replace("}", string.Empty);
            }

            // Example: decoded {"gold":"5","lv":"2"} gives cut1 1, then "gold":"5","lv":"2"} after
            // Substring, gold:5,lv:2 after removing quotes and braces, and tokens gold, 5, lv, 2.
            strDataList = strData.Split(new Char[] { ':', ',' });
            for (int i = 0; i < strDataList.Length; i++)
            {
                strDataList[i] = strDataList[i].Trim();
            }

            // Reached only if every step above succeeded; any exception skips it.
            InifileParser.Ins.GetLocalData();
        }
        catch (Exception wrong)
        {
            // Bad Base64 or text without a quote lands here: a no-backup popup is shown in the
            // language picked by veldeza_language (Korean for 0 and any unknown value), then local
            // data is saved.
            Debug.Log("wrong.." + wrong);
            switch (MainButtonManager.Instance.veldeza_language)
            {
                case 0:
                    ServerManager.instance.ShowPopup("백업된 데이터가 없습니다.");
                    break;
                case 1:
                    ServerManager.instance.ShowPopup("No data.");
                    break;
                case 2:
                    ServerManager.instance.ShowPopup("セーブデータがありません。");
                    break;
                case 3:
                    ServerManager.instance.ShowPopup("没有备份数据。");
                    break;
                case 4:
                    ServerManager.instance.ShowPopup("沒有備份資料。");
                    break;
                case 5:
                    ServerManager.instance.ShowPopup("Não existem dados.");
                    break;
                case 6:
                    ServerManager.instance.ShowPopup("Sin datos.");
                    break;
                default:
                    ServerManager.instance.ShowPopup("백업된 데이터가 없습니다.");
                    break;
            }

            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        }
    }


    public void LoadFromCloud(Action<string> afterLoadAction)
    {
        // Needs an authenticated user and no request in flight; otherwise it only logs.
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated() && !isProcessing)
        {
            StartCoroutine(LoadFromCloudRoutin(afterLoadAction));
        }
        else
        {
            Debug.Log("not auth access");
        }
    }

    public void LoadFromCloudListData(Action<string> afterLoadAction)
    {
        // Unlike LoadFromCloud, this does not check authentication or isProcessing first.
        StartCoroutine(LoadListFromCloudRoutin(afterLoadAction));
    }


    IEnumerator LoadListFromCloudRoutin(Action<string> loadAction)
    {
        isProcessing = true;
        ((PlayGamesPlatform)Social.Active).SavedGame.FetchAllSavedGames(
            DataSource.ReadCacheOrNetwork, OnFileListOpenToLoad);

        // Yields one frame at a time until OnFileListOpenToLoad clears the flag; the callback only
        // logs each file's metadata.
        while (isProcessing)
        {
            yield return null;
        }
    }

    void OnFileListOpenToLoad(SavedGameRequestStatus status, List<ISavedGameMetadata> metaData)
    {
        Debug.Log("Data Count is :" + metaData.Count);
        Debug.Log("Data status(int) :" + status);

        for (int a = 0; a < metaData.Count; a++)
        {
            Debug.Log("" + a + " : index : Filename" + metaData[a].Filename);
            Debug.Log("" + a + " : index : Description" + metaData[a].Description);
            Debug.Log("" + a + " : index : GetType" + metaData[a].GetType());

        }

        isProcessing = false;
    }


    IEnumerator LoadFromCloudRoutin(Action<string> loadAction)//이파일만 열수있음
    {
        isProcessing = true;

        //클라우드에 저장된 파일 있는지 먼저 확인
        ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
            m_saveFileName, DataSource.ReadCacheOrNetwork,
            ConflictResolutionStrategy.UseLongestPlaytime, OnFileOpenToLoad
        );

       
        // Waits for the open and read chain to finish, since either callback can end the request.
        while (isProcessing)
        {
            yield return null;
        }

        // Called once, after isProcessing has been cleared by OnFileOpenToLoad or OnGameLoad.
        loadAction.Invoke(loadedData);


    }

    /// <summary>
    /// 저장할 데이터를 클라우드의 저장 파일에 씁니다.
    /// </summary>
    public void SaveToCloud(string dataToSave)//여기서 시작. 저장할 데이터
    {
        //데이터 저장
        if (GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated())
        {
            // Kept in the field so OnFileOpenToSave can encode it after the asynchronous open
            // returns.
            loadedData = dataToSave;
            isProcessing = true;
            //클라우드에 저장된 파일 있는지 먼저 확인
            ((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution(
                m_saveFileName, DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime, OnFileOpenToSave
            );
        }
        else
        //로그인이 되어있지 않으면 로그인 후 저장하도록 한다
        {
            // This call only starts login; dataToSave is not kept, so another SaveToCloud is
            // needed once authenticated.
            Login();
        }
    }


    /// <summary>
    /// 파일 열기 실행 결과를 받아 오는 콜백 함수
    /// </summary>
    void OnFileOpenToSave(SavedGameRequestStatus status, ISavedGameMetadata metaData) //### SaveToCloud 와 연동됨
    {
        // On success, the commit uses an empty metadata update and isProcessing stays set until
        // OnGameSave runs.
        if (status == SavedGameRequestStatus.Success)
        {
            byte[] dataToSave = StringToBytes(loadedData);   // 클라우드에 보낼 파일을 바이너리 형태로 바꿈
            SavedGameMetadataUpdate upd = new SavedGameMetadataUpdate.Builder().Build();        // 메타데이터 업데이트를 만듭니다. (업데이트 할 게 없으므로 빈값)
            ((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(metaData, upd, dataToSave, OnGameSave);   // 서버로 보냅니다.
        }
        else
        {
            Debug.LogWarning("Error opening Saved Game" + status);
            isProcessing = false;
        }
    }



    void OnFileOpenToLoad(SavedGameRequestStatus status, ISavedGameMetadata metaData)
    {
        // Success chains into ReadBinaryData; any other status ends the load here.
        if (status == SavedGameRequestStatus.Success)
        {
            Debug.Log("cloud data exist");
            // 파일이 있습니다. GPGS가 파일 내용을 읽고 OnGameLoad에 보냅니다.
            ((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(metaData, OnGameLoad);
        }
        else
        {
            Debug.Log("cloud data not exist");
            isProcessing = false;
        }
    }


    void OnGameLoad(SavedGameRequestStatus status, byte[] bytes)
    {
        if (status != SavedGameRequestStatus.Success)
        {
            Debug.Log("status != SavedGameRequestStatus.Success");
        }
        else
        {
            Debug.Log("ProcessCloudData(bytes);");
            ProcessCloudData(bytes);
        }
        // Cleared whatever the status, which releases LoadFromCloudRoutin even after a failed
        // read.
        isProcessing = false;
    }

    void OnGameSave(SavedGameRequestStatus status, ISavedGameMetadata metaData)
    {
        if (status != SavedGameRequestStatus.Success)
        {
            Debug.LogWarning("Error Saving" + status);
        }

        // Cleared on failure too, so a failed save does not keep later loads from starting.
        isProcessing = false;
    }


    /// <summary>
    /// Example: "hi" becomes UTF-8 bytes 0x68 0x69, Base64 "aGk=", and finally the four bytes of
    /// that text; ProcessCloudData undoes both steps.
    /// </summary>
    byte[] StringToBytes(string stringToConvert)
    {
        return Encoding.UTF8.GetBytes(Convert.ToBase64String(Encoding.UTF8.GetBytes(stringToConvert)));
    }

    /// <summary>
    /// Reads bytes as UTF-8 only; on data from StringToBytes it returns the Base64 text, not the
    /// original string.
    /// </summary>
    string BytesToString(byte[] bytes)
    {
        return Encoding.UTF8.GetString(bytes);
    }


    static Action<bool> aun;
}
