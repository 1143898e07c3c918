/*
 * JsonUtility target whose texts array comes from the JSON field "texts".
 */
using UnityEngine;

[System.Serializable]
public class SHOPText
{
    public string[] texts;
}
