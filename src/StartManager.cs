/*
 * Collects every Manager component on this object and its children in Start and calls Init on
 * each, in hierarchy order. The static instance is set earlier, in Awake.
 */
using UnityEngine;

public class StartManager : MonoBehaviour {
    public static StartManager instance;
    public Manager[] managers;

    // Use this for initialization
    void Awake () {
        // Set in Awake so that other scripts can reach it from their own Start.
        instance = this;
        
    }
	void Start () {

        // Without an argument, GetComponentsInChildren skips inactive children, so their managers
        // get no Init.
        managers = GetComponentsInChildren<Manager>();
        if(managers!=null)
        {
            foreach(Manager manager in managers)
            {
                manager.Init();
            }
        }
	}

}
