/*
 * Reports whether the linked fire object has left its Fire state: it returns false only while
 * fireObj.state is Fire.
 */
using UnityEngine;

public class FireTurnOffCheck : MonoBehaviour {

	public InteractionObject fireObj;

	void Start () {
		
	}

	public bool GetTurnOffCheck()
	{
		if(fireObj.state == EntireObjectStatusManager.TurnOffEnum.Fire)
		{
			return false;
		}
		return true;
	}
}
