/*
 * On start, splits a fixed key-value string on both colons and commas and logs each piece.
 */
using UnityEngine;

public class DebugTestString : MonoBehaviour {
    string[] strlist;
    string str = "a:1,b:2,c:3,d:4";
    // Use this for initialization
    void Start () {
        // Keys and values come out alternately: a, 1, b, 2, c, 3, d, 4.
        strlist = str.Split(':', ',');

        for (int i = 0; i < strlist.Length; i++)
        {
            Debug.Log(strlist[i]);

        }

    }
    
    // Update is called once per frame
    void Update () {
	
	}
}
