using UnityEngine;

public class SkillCooltime : MonoBehaviour {
    UI2DSprite mySpr;
	// Use this for initialization
	void Start () {
        mySpr = this.GetComponent<UI2DSprite>();

	}
	
	// Update is called once per frame
	void Update () {
        mySpr.fillAmount = PlayerSkillManager.instance.playerSkillCooltime;
    }
}
