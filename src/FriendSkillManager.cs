/*
 * Spawns a friend skill prefab under this object at its local origin and plays the calling sound.
 * Friend type 3 also increments the player's firstLoveCount.
 */
using UnityEngine;

public class FriendSkillManager : MonoBehaviour {
    public static FriendSkillManager instance;
    

    public GameObject playerObject;
    public GameObject[] friendSkils;



    // Use this for initialization
    void Start () {
        instance = this;
       
	}



    public void OccurCallEffect(int friendType)
    {

        GameObject skillgo = Instantiate(friendSkils[friendType]);
        // The count increases on every call with type 3, not only the first.
        if(friendType == 3)
        {
            PlayerStateManager.Instance.firstLoveCount++;
        }
        skillgo.transform.SetParent(this.transform);
        skillgo.transform.localScale = new Vector2(1, 1);
        // Reset after SetParent so the effect sits exactly at this manager's origin with unit
        // scale.
        skillgo.transform.localPosition = new Vector2(0, 0);


        SoundManager.PlaySound("03_sfx_Calling");



    }
}
