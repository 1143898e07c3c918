/*
 * When the application quits, resets the local game count to zero.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdStarter : MonoBehaviour {

    int firstCheck;
	
	public void AdStart(){
	}
	void OnApplicationQuit()
	{
		SoundManager.SetgameCountLocal(0);
	}
}
