/*
 * Shows child sprite 1 only while no skill is in use and hides it while PlayerSkillManager's
 * isUseActiveSkill is true. Update calls SetActive only when the state actually differs.
 */
using UnityEngine;

public class IndividualFriendSkill : MonoBehaviour {
    UI2DSprite[] states;
    // Use this for initialization
    void Start () {
        // Holds the child sprites in hierarchy order; Update needs at least two of them.
        states = this.GetComponentsInChildren<UI2DSprite>();
        states[0].gameObject.SetActive(true);
        states[0].gameObject.SetActive(true);
    }
	
	// Update is called once per frame
	void Update () {
        if (PlayerSkillManager.instance.isUseActiveSkill == true)
        {
            if (states[1].gameObject.activeInHierarchy == true)
            {
                states[1].gameObject.SetActive(false);
            }
        }
        else
        {
            if (states[1].gameObject.activeInHierarchy == false)
            {
                states[1].gameObject.SetActive(true);
            }
        }
    }
}
