/*
 * Attaches a public integer ID to a GameObject.
 */
using UnityEngine;

public class TAG : MonoBehaviour {
    public int ID;
}
