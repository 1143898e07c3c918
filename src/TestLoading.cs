/*
 * Holds an inspector-assigned array of sprites called check.
 */
using UnityEngine;

public class TestLoading : MonoBehaviour {
    public Sprite[] check;
}
