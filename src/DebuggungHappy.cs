/*
 * Caches this object's UILabel on start, then rewrites it with the player's happiness every frame.
 */
using UnityEngine;

public class DebuggungHappy : MonoBehaviour {
    UILabel debugText;
    // Use this for initialization
    void Start () {
        debugText = this.GetComponent<UILabel>();
    }
	
	// Update is called once per frame
	void Update () {
        debugText.text = "행복도 : " + PlayerStateManager.Instance.playerHappy.ToString();

    }
}
