/*
 * Every frame, writes the player's fame into this object's UILabel.
 */
using UnityEngine;

public class DebugFriendCount : MonoBehaviour {
    UILabel debugText;
    void Start () {
        debugText = this.GetComponent<UILabel>();
    }

    void Update () {
        debugText.text = "명성도:" + PlayerStateManager.Instance.fame;
    }
}
