/*
 * StartRoll activates every game object in the rockRoll array.
 */
using UnityEngine;

public class RockRoll : MonoBehaviour {
    public GameObject[] rockRoll;
    // Use this for initialization
    void Start () {
	
	}
	

	public void StartRoll () {
        for(int i = 0; i < rockRoll.Length; i++) {
            rockRoll[i].SetActive(true);
        }
	}
}
