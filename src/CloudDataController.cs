/*
 * Holds a target string and character array set in the Inspector. Start does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Vexe.Runtime.Serialization;

public class CloudDataController : MonoBehaviour
{
    public string target;
    public char[] targetChars;

    void Start()
    {

    }
}
