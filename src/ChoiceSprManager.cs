/*
 * Keeps choice and jump sprite arrays reachable through a static instance set in Awake.
 */
using UnityEngine;

public class ChoiceSprManager : MonoBehaviour {

    public static ChoiceSprManager instance;

    public Sprite[] choiceSpr;
    public Sprite[] jumpSpr;

    void Awake()
    {
        instance = this;
    }
    // Use this for initialization
    void Start () {
    }

}
