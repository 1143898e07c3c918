using UnityEngine;

public class Fishcontorll : MonoBehaviour {
	InteractionObject tmp ;
	// Use this for initialization
	void Start () {
		tmp = GetComponentInChildren<InteractionObject> ();
		if (MainMenuManager.Instance.buy_State_2[44]) {
			tmp.gameObject.SetActive (true);
		} else {
			tmp.gameObject.SetActive (false);

		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
