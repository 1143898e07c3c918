/*
 * Closes this panel when the back key is pressed on Android or in the Windows editor, with Escape
 * or 9 accepted.
 */
using UnityEngine;

public class SetUpBack : MonoBehaviour {

    public int id;
    public GameObject a, b;

    void Update()
    {

        // Any other platform falls through the switch, so there the key is ignored.
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
            case RuntimePlatform.WindowsEditor:
                #region
                // With id 1, the panel closes only when neither a nor b is active in the
                // hierarchy, so an open sub-panel blocks the back key.
                if (id == 1)
                {
                    if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Alpha9))
                    {
                        if (a.activeInHierarchy == false)
                        {
                            if (b.activeInHierarchy == false)
                            {
                                this.gameObject.SetActive(false);
                            }
                        }
                    }
                }
                else
                {
                    if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Alpha9))
                    {
                        // For any other id the panel always closes, and in game state 2
                        // OptionButtonManager.CloseTheDoor runs first.
                        if(GameStateManager.Instance.gameState == (int)GameState.Play)
                        {
                            OptionButtonManager.Instance.CloseTheDoor();
                        }
                        
                        this.gameObject.SetActive(false);
                    }

                }
                #endregion
                break;
        }
    }

}
