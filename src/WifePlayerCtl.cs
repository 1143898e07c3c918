/*
 * While this object's InteractionObject is in state 1 or 2, each frame copies the frame index of
 * the matching ownAnimObj animation to the player's animation and sprite, so both show the same
 * frame.
 */
using UnityEngine;

public class WifePlayerCtl : MonoBehaviour {
    private InteractionObject ownObj;
    public UI2DSpriteAnimation[] ownAnimObj;
	// Use this for initialization
	void Start () {
        ownObj = GetComponent<InteractionObject>();
	}
	
	// Update is called once per frame
	void Update () {
        if (ownObj.state == 1 || ownObj.state == 2)
        {
            UpdatePlayerActive();
        }
	}

    private void UpdatePlayerActive()
    {
        // ownAnimObj is indexed by state, so it needs at least three entries; entry 0 is not read
        // here.
        PlayerObjectManager.ins.GetComponentInChildren<PlayerObjects>().GetComponentInChildren<UI2DSpriteAnimation>().frameIndex = ownAnimObj[ownObj.state].frameIndex;
        PlayerObjectManager.ins.GetComponentInChildren<PlayerObjects>().GetComponentInChildren<UI2DSprite>().sprite2D = PlayerObjectManager.ins.GetComponentInChildren<PlayerObjects>().GetComponentInChildren<UI2DSpriteAnimation>().frames[ownAnimObj[ownObj.state].frameIndex];
        
    }
}
