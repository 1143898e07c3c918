/*
 * Handles the Escape key for one screen, chosen by the inspector value type. Each case closes or
 * opens a panel, or calls a MainButtonManager exit action. Cases 2, 5 and 6 do nothing while any
 * object in their array is active in the hierarchy.
 */
using UnityEngine;

public class UserInputBackkey : MonoBehaviour
{
    public int type;

    public GameObject gallary_bgObj;

    public GameObject[] homeObj;

    public GameObject[] couponObj;

    public GameObject[] shopObj;

    public GameObject[] homeExitObj;

    public GameObject gameDoingExit;

    public GameObject DragPanel;
    public GameObject shopUI;

    public GameObject exitPanel;

    public GameObject gameDoingpauseUI;


    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            BackKeyCreate(type);
        }
    }

    void BackKeyCreate(int type)
    {
        switch (type)
        {
            // Type 0 hides the object this script is on.
            case 0:
                this.gameObject.SetActive(false);


                break;
            case 1:
                // Type 1 hides itself only when the gallery background is not showing.
                if(!gallary_bgObj.activeInHierarchy)
                {
                    this.gameObject.SetActive(false);
                }


                break;
            case 2:

                foreach(GameObject i in homeObj)
                {
                    if (i.activeInHierarchy)
                    {
                        return;
                    }
                }

                // Two new empty GameObjects are created on each press and passed as Home_Button's
                // arguments.
                GameObject data = new GameObject();
                GameObject data1 = new GameObject();

                MainButtonManager.Instance.Home_Button(data, data1);

                break;
            // Types 3 and 7, and any value without a case, ignore the key.
            case 3:
                break;
            case 4:
                MainButtonManager.Instance.Cupon_Exit(couponObj[0], couponObj[1]);
                break;
            case 5:

                foreach (GameObject i in shopObj)
                {
                    if (i.activeInHierarchy)
                    {
                        return;
                    }
                }

                MainButtonManager.Instance.Shop_UiExit(DragPanel, shopUI);
                break;
            case 6:

                foreach(GameObject i in homeExitObj)
                {
                    if(i.activeInHierarchy)
                    {
                        return;
                    }
                }

                // During play the exit popup needs no rewind and a pausable map, so a running car
                // sequence blocks it; outside play the general exit panel opens.
                if(GameStateManager.Instance.gameState == (int)GameState.Play)
                {
                    if(GameStateManager.Instance.IsRewind == false)
                    {
                        if (MapObject.instance.isPauseAble)
                        {
                            gameDoingExit.SetActive(true);
                        }
                    }
                }
                else
                {
                    exitPanel.SetActive(true);
                }

                
                break;


            case 7:
                break;

            default:
                break;
        }
    }
}
