using UnityEngine;

public class NormalSkill : MonoBehaviour {
    UI2DSpriteAnimation myAnim;
	// Use this for initialization
	void Start () {
        myAnim = GetComponent<UI2DSpriteAnimation>();
	}
	
	// Update is called once per frame
	void Update () {
        if (myAnim.frameIndex == myAnim.frames.Length-1)
        {
            Destroy(this.gameObject);
        }
	}
}
