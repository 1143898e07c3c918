/*
 * MonoBehaviour whose Start and OnFadeComplete are empty, so it does nothing.
 */
using UnityEngine;

public class LoadingManager : MonoBehaviour {

    private void Start()
    {
    }

    public void OnFadeComplete()
    {

    }
}
