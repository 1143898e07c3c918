/*
 * Serializable class holding one string field named jsonData.
 */
using UnityEngine;

[System.Serializable]
public class verifyGooglePayLoad
{
    public string jsonData;
}
