using UnityEngine;

public class FamilyControll : MonoBehaviour {
	// Use this for initialization
	InteractionObject tmp ;
	void Start () {
		tmp = GetComponentInChildren<InteractionObject> ();
		if (MainMenuManager.Instance.buy_State_2[43]) {
			tmp.gameObject.SetActive (true);
		} else {
			tmp.gameObject.SetActive (false);

		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
