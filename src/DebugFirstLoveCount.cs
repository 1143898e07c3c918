/*
 * Every frame, shows the player's active, friend or family count on this object's UILabel.
 */
using UnityEngine;

public class DebugFirstLoveCount : MonoBehaviour {
    UILabel label;
    public int id = 0;

    void Start()
    {
        label = this.GetComponent<UILabel>();
    }

	void Update () {
        // Ids other than 0, 1 and 2 leave the label unchanged.
        if (id == 0)
            label.text = "Active Count : " + PlayerStateManager.Instance.activeCount;
        else if (id == 1)
            label.text = "friend Count : " + PlayerStateManager.Instance.friendCount;
        else if (id == 2)
            label.text = "familyCount Count : " + PlayerStateManager.Instance.familyCount;
    }
}
