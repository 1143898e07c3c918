using UnityEngine;

public class HpControll : MonoBehaviour {
    UI2DSprite hpSprite;
	// Use this for initialization
	void Start () {
        hpSprite = this.GetComponent<UI2DSprite>();

    }
	
	// Update is called once per frame
	void Update () {
        hpSprite.fillAmount = PlayerStateManager.Instance.playerHp;
	}
}
