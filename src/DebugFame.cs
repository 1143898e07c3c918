/*
 * Every frame, writes the player's fame into the UILabel on this object.
 */
using UnityEngine;

public class DebugFame : MonoBehaviour {
    UILabel labelText;
    void Start () {
        labelText = this.GetComponent<UILabel>();
    }

	void Update () {
        labelText.text = "명성도 : " + PlayerStateManager.Instance.fame.ToString();

    }

}
