/*
 * Caches this object's UILabel on start, then rewrites it with the player's HP every frame.
 */
using UnityEngine;

public class DebuggingLoveer : MonoBehaviour {
    UILabel debugText;
	// Use this for initialization
	void Start () {
        debugText = this.GetComponent<UILabel>();


    }
	
	// Update is called once per frame
	void Update () {
        debugText.text = "체력 : " + PlayerStateManager.Instance.playerHp.ToString();

    }
}
