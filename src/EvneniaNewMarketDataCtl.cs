/*
 * On Start it builds the path of MTdata.gd under persistentDataPath and checks whether that file
 * exists. The branch taken on success is empty, so nothing else happens.
 */
using System.IO;
using UnityEngine;

public class EvneniaNewMarketDataCtl : MonoBehaviour
{
    private string dataPath = string.Empty;

    void Start()
    {
        dataPath = Application.persistentDataPath + "/MTdata.gd";

        if (CheckDataPath())
        {

        }
    }

    private bool CheckDataPath()
    {
        if (File.Exists(dataPath))
        {
            EvneniaDebug.Log("exist data market data");
            return true;
        }
        else
        {
            EvneniaDebug.Log("exist data market data");
            return false;
        }
    }
}
