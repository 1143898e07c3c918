/*
 * JsonUtility target; the MAIN_000 array holds main menu label strings in order.
 */
using UnityEngine;

[System.Serializable]
public class LanguageMainMenuText
{
    public string[] MAIN_000;
}
