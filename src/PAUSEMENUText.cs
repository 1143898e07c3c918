/*
 * JsonUtility target holding two string arrays from the JSON fields "text" and "individualText".
 */
using UnityEngine;

[System.Serializable]
public class PAUSEMENUText
{
    public string[] text;
    public string[] individualText;
}
