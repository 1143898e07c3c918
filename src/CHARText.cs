/*
 * Serializable target that JsonUtility fills from the JSON field "text".
 */
using UnityEngine;

[System.Serializable]
public class CHARText
{
    public string[] text;
}
