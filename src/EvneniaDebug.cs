/*
 * Static logging helper that prefixes messages with a class name or with a generic tag.
 */
using UnityEngine;

public class EvneniaDebug : MonoBehaviour
{
    /// <summary>
    /// Starts as true, so both Log overloads print nothing unless this is set to false.
    /// </summary>
    public static bool isRelease = true;

    public static void Log(string className, string msg)
    {
        if (!isRelease)
        {
            Debug.Log("[" + className + "]" + "::" + msg);
        }
    }
    public static void Log(string msg)
    {
        if (!isRelease)
        {
            Debug.Log("[Log]" + "::" + msg);
        }
    }
}
