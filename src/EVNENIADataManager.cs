/*
 * Saves and loads game state to a file under persistentDataPath. The data is turned into JSON and
 * then written as a single string with BinaryFormatter. Loading reverses the steps, applies the
 * values and initializes the baby room.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.EventSystems;
using System;
using LitJson;

public class EVNENIADataManager : MonoBehaviour
{
    static EVNENIADataManager _instance = null;

    /// <summary>
    /// On first access it creates the instance with new rather than from a scene object, and runs
    /// init so that filePath is set.
    /// </summary>
    public static EVNENIADataManager instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new EVNENIADataManager();
                _instance.init();
            }
            return _instance;
        }
    }


    public string filePath = string.Empty;

    /// <summary>
    /// Throws for any type name it is asked to resolve, so the binder never maps save data to a
    /// type.
    /// </summary>
    sealed class SaveDataBinder : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            throw new System.Runtime.Serialization.SerializationException("Unexpected type in save data: " + typeName);
        }
    }

    private void init()
    {
        // The path is fixed, so every save overwrites the same file.
        filePath = Application.persistentDataPath + "/veldeza_infor.gd";
    }

    /// <summary>
    /// Opens the existing file or creates a new one, and in both cases writes the string and closes
    /// the file.
    /// </summary>
    public void SaveJsontoLocal(string data)
    {
        if (File.Exists(filePath))
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Open(filePath, FileMode.Open);
            bf.Serialize(file, data);

            file.Close();
        }
        else
        {
            BinaryFormatter bf = new BinaryFormatter();
            FileStream file = File.Create(filePath);
            bf.Serialize(file, data);

            file.Close();
        }
        // These ready flags are set only after the write returns. An exception thrown during the
        // write skips them.
        SoundManager.Instance.loadState = true;
        MainMenuManager.Instance.isGameReady = true;
    }

    /// <summary>
    /// Records the device id and user id before building and saving the data. The user id is "noId"
    /// when the social user is not authenticated.
    /// </summary>
    public void SaveVELDEZADataToLocal()
    {
        VELDEZADataClass veldezaDataClass = new VELDEZADataClass();
        ServerManager.instance.evneniaUserDeviceId = SystemInfo.deviceUniqueIdentifier;
        if (Social.localUser.authenticated)
        {
            ServerManager.instance.evneniaUserId = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
            ServerManager.instance.evneniaUserId = Social.localUser.id;
        }
        else
        {
            ServerManager.instance.evneniaUserId = "noId";
        }
        // SettingValues fills the data object before it is converted to JSON.
        veldezaDataClass.SettingValues();
        string data = JsonUtility.ToJson(veldezaDataClass);
        SaveJsontoLocal(data);
        veldezaDataClass = null;
        data = null;
    }

    /// <summary>
    /// The save file must already exist, because FileMode.Open throws when it is missing.
    /// </summary>
    public void LoadVELDEZADataFromLocal()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // Attached before Deserialize is called, so any type lookup goes through SaveDataBinder.
        bf.Binder = new SaveDataBinder();
        FileStream file = File.Open(filePath, FileMode.Open);
        VELDEZADataClass veldezaDataClass;
        try
        {
            // Expects the stored object to be a string, so the cast throws for anything else. The
            // finally block still closes the file, and the exception then skips BabyRoomInit.
            string data = (string)bf.Deserialize(file);
            veldezaDataClass = JsonUtility.FromJson<VELDEZADataClass>(data);
            veldezaDataClass.ValuesSetting();
        }
        finally
        {
            file.Close();
        }
        veldezaDataClass = null;
        // Runs only after the loaded values have been applied.
        MainButtonManager.Instance.BabyRoomInit();
    }
}
