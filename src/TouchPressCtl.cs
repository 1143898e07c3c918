/*
 * Pressing sets the player's playStyle to 1 and releasing sets it to 0, but only after the game
 * has started and outside rewind. A release during rewind therefore leaves playStyle at 1.
 */
using UnityEngine;

public class TouchPressCtl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnPressedTouchSection() {
        if(!GameStateManager.Instance.IsRewind && GameStateManager.Instance.isGameStart)
            PlayerObjectManager.ins.playStyle = 1;
    }

    public void OnUpTouchSection() {
        if (!GameStateManager.Instance.IsRewind && GameStateManager.Instance.isGameStart)
            PlayerObjectManager.ins.playStyle = 0; 
    }
}
