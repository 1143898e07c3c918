/*
 * Builds the ending scene by instantiating prefabs under child position markers. SettingData must
 * run first: it collects the markers, places friends, the spouse and grandchildren, and then the
 * funeral setting, all read from shared player state. CommonStart divides fame by three and starts
 * the common ending, so running it before SettingData changes which funeral prefab is chosen.
 */
using UnityEngine;



public class DeadTileManager : MonoBehaviour
{
    public GameObject[] friendObjects;
    public GameObject[] wifeObject;
    public GameObject[] grandObject;
    public GameObject[] jomoonObject;
    /// <summary>
    /// Filled from children in hierarchy order. Friends take slots from 0 upward, the spouse takes
    /// slot 3, grandchildren take 4 to 6 and the funeral setting takes 7, so at least eight markers
    /// are needed.
    /// </summary>
    private AdultObjectPosition[] positons;
    [SerializeField]
    public bool isEnd = false;


    private void Update()
    {
    }



    public void SettingData()
    {
        positons = this.GetComponentsInChildren<AdultObjectPosition>();
        FriendInitSetting();
        FamilyInitSetting();
        FinishSetting();
    }

    public void CommonStart()
    {
        // Integer division drops the remainder: fame 11 becomes 3, which later selects
        // jomoonObject[0]. Each call divides again.
        PlayerStateManager.Instance.fame = (int)(PlayerStateManager.Instance.fame / 3);
        ClearDieManager.Instance.EndingCommon();
    }

    public void SetEnd()
    {
        isEnd = true;
    }


    public void FinishSetting() //줄!
    {
        // Thresholds on the divided fame: 8 or more picks jomoonObject[2], 4 to 7 picks [1], and 3
        // or less (negatives included) picks [0]. Every value therefore places exactly one prefab.
        if (PlayerStateManager.Instance.fame >= 8) //대기업
        {
            CreateObject(jomoonObject[2], positons[7].gameObject, new Vector2(-147, -50));
        }
        else if (PlayerStateManager.Instance.fame >= 4 && PlayerStateManager.Instance.fame <= 7) //일반
        {
            CreateObject(jomoonObject[1], positons[7].gameObject, new Vector2(-147, -50));


        }
        else if (PlayerStateManager.Instance.fame <= 3)//풍비박산
        {
            CreateObject(jomoonObject[0], positons[7].gameObject, new Vector2(-147, -50));

        }
    }

    public void FriendInitSetting()
    {

        // Seven or more friends passes 0 and four to six passes 1; fewer than four places no
        // friends. Both cases run the same loop, so the argument only decides whether friends
        // appear.
        if (PlayerStateManager.Instance.friendCount >= 7)
        {
            MakeFriend(0);
        }
        else if (PlayerStateManager.Instance.friendCount <= 6 && PlayerStateManager.Instance.friendCount >= 4)
        {
            MakeFriend(1);
        }
    }

    public void FamilyInitSetting()
    {
        if (PlayerStateManager.Instance.girlFriendType != 0) // 여자친구를 사귈때
        {
            if (!PlayerStateManager.Instance.isWifeDead) //부인 안죽었을때
            {
                // Appearance 31, 32 and 33 select wife prefabs 0 to 2; any other value places no
                // spouse.
                if (PlayerObjectManager.ins.playerAppearance == 31) //츠루라면
                {
                    CreateObject(wifeObject[0], positons[3].gameObject, new Vector2(-211, -55));
                }
                else if (PlayerObjectManager.ins.playerAppearance == 32)
                {
                    CreateObject(wifeObject[1], positons[3].gameObject, new Vector2(-211, -55));

                }
                else if (PlayerObjectManager.ins.playerAppearance == 33)
                {
                    CreateObject(wifeObject[2], positons[3].gameObject, new Vector2(-211, -55));

                }
            }

            // This check sits inside the girlfriend check. All three grandchildren appear together
            // only when girlFriendType, babyType and a familyCount of 4 or more all hold, whether
            // or not the wife is alive.
            if (PlayerStateManager.Instance.babyType != 0 && PlayerStateManager.Instance.familyCount >= 4)
            {
                CreateObject(grandObject[0], positons[4].gameObject, new Vector2(-266, -47));
                CreateObject(grandObject[1], positons[5].gameObject, new Vector2(-300, -55));
                CreateObject(grandObject[2], positons[6].gameObject, new Vector2(-283, -82));
            }
        }
    }

    private void CreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {

        GameObject instantObj = Object.Instantiate(obj);
        instantObj.transform.SetParent(positions.transform);
        instantObj.transform.localScale = new Vector2(1, 1);
        // The offset is added to the marker's own localPosition, which is in the marker's parent
        // space, but the result is applied in the marker's space. A marker at (10, 20) with offset
        // (-147, -50) puts the object at (-137, -30) relative to the marker.
        instantObj.transform.localPosition = new Vector2(positions.transform.localPosition.x + detailPosition.x, positions.transform.localPosition.y + detailPosition.y);
        instantObj.SetActive(true);
    }

    private void FriendCreateObject(GameObject obj, GameObject positions, Vector2 detailPosition)
    {

        GameObject instantObj = Object.Instantiate(obj);
        instantObj.transform.SetParent(positions.transform);
        instantObj.transform.localScale = new Vector2(1, 1);
        // Friends sit at the marker's origin; the detailPosition argument is not read.
        instantObj.transform.localPosition = new Vector2(0, 0);
        instantObj.SetActive(true);
    }

    private void MakeFriend(int a)
    {
        // Bullying overrides friend data: friendObjects[3] and [4] go to slots 0 and 1 whatever
        // the data holds.
        if (PlayerStateManager.Instance.isBullyWith)
        {
            FriendCreateObject(friendObjects[3], positons[0].gameObject, new Vector2(0, 0));
            FriendCreateObject(friendObjects[4], positons[1].gameObject, new Vector2(0, 0));
        }
        else
        {
            switch (a)
            {
                case 0:
                    int temp = 0;
                    // Entries 0, 1 and 2 each take the next free slot with the matching prefab;
                    // other values are skipped without using a slot. Data [2, 5, 0] places
                    // friendObjects[2] at slot 0 and friendObjects[0] at slot 1. More valid
                    // entries than markers throw IndexOutOfRangeException.
                    for (int i = 0; i < PlayerStateManager.Instance.friendData.Count; i++)
                    {
                        if (PlayerStateManager.Instance.friendData[i] == 0)
                        {
                            FriendCreateObject(friendObjects[0], positons[temp].gameObject, new Vector2(0, 0));
                            temp++;
                        }
                        else if (PlayerStateManager.Instance.friendData[i] == 1)
                        {
                            FriendCreateObject(friendObjects[1], positons[temp].gameObject, new Vector2(0, 0));
                            temp++;
                        }
                        else if (PlayerStateManager.Instance.friendData[i] == 2)
                        {
                            FriendCreateObject(friendObjects[2], positons[temp].gameObject, new Vector2(0, 0));
                            temp++;
                        }
                    }
                    break;
                case 1:
                    int t = 0;
                    for (int i = 0; i < PlayerStateManager.Instance.friendData.Count; i++)
                    {
                        if (PlayerStateManager.Instance.friendData[i] == 0)
                        {
                            FriendCreateObject(friendObjects[0], positons[t].gameObject, new Vector2(0, 0));
                            t++;
                        }
                        else if (PlayerStateManager.Instance.friendData[i] == 1)
                        {
                            FriendCreateObject(friendObjects[1], positons[t].gameObject, new Vector2(0, 0));
                            t++;
                        }
                        else if (PlayerStateManager.Instance.friendData[i] == 2)
                        {
                            FriendCreateObject(friendObjects[2], positons[t].gameObject, new Vector2(0, 0));
                            t++;
                        }
                    }
                    break;
            }
        }
    }
}
