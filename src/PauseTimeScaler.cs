/*
 * Sets the shared pause flag while this object is enabled and, during play, freezes the player and
 * switches off its TweenPosition. Disabling the object plays the pause sound, clears the flag and
 * unfreezes the player.
 */
using UnityEngine;

public class PauseTimeScaler : MonoBehaviour
{
    void OnEnable()
    {
        OptionButtonManager.Instance.isGamePause = true;
		// The player is frozen only when the game state is Play.
		if (GameStateManager.Instance.gameState == (int)GameState.Play) {
			PlayerObjectManager.ins.SettingFreezePlayer (true);

			// Player자체에도 있는 TweenPosition이 가끔 멈추는 오류가 있어서 실행시간에 껏다 켰다로 Hold
            if(PlayerObjectManager.ins.gameObject.GetComponent<TweenPosition>()!=null)
            {
				PlayerObjectManager.ins.gameObject.GetComponent<TweenPosition>().enabled = false;
            }
		}
    }
    void OnDisable()
    {
        SoundManager.PlaySound("17_sfx_Pause");
        OptionButtonManager.Instance.isGamePause = false;
        // Resuming is gated by isGameDoingWithEvnenia rather than by the Play state checked in
        // OnEnable.
        if (GameStateManager.Instance.isGameDoingWithEvnenia)
        {
            PlayerObjectManager.ins.SettingFreezePlayer(false);
            PlayerObjectManager.ins.gameObject.GetComponent<TweenPosition>().enabled = true;
        }
    }
}
