/*
 * Shows child sprite 1 only while no skill is in use and hides it while PlayerSkillManager's
 * isUseActiveSkill is true, calling SetActive only when the state differs.
 */
using UnityEngine;

public class IndividualSkill : MonoBehaviour {
    UI2DSprite[] stateSprites;
    // Use this for initialization
    void Start () {
        // GetComponentsInChildren skips inactive children by default, so sprite 1 must be active
        // when Start runs for the indices to line up.
        stateSprites = this.GetComponentsInChildren<UI2DSprite>();
        stateSprites[0].gameObject.SetActive(true);
        stateSprites[1].gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
		if(PlayerSkillManager.instance.isUseActiveSkill == true)
        {
            if(stateSprites[1].gameObject.activeInHierarchy == true)
            {
                stateSprites[1].gameObject.SetActive(false);
            }
        }
        else
        {
            if (stateSprites[1].gameObject.activeInHierarchy == false)
            {
                stateSprites[1].gameObject.SetActive(true);
            }
        }
    }
}
