/*
 * Serializable target whose "value" array JsonUtility fills with gallery texts.
 */
using UnityEngine;

[System.Serializable]
public class GALLARYText
{
    public string[] value;
}
