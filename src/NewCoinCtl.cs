/*
 * Holds item references and a coroutine that logs and waits three seconds, repeating while
 * PlayerObjectManager.ins.isItemCreated stays true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NewCoinCtl : MonoBehaviour
{

	public Items[] items;
	public Items cashItme;
	bool isCashCreated;
	
	IEnumerator ItemCreate()
	{
		while (PlayerObjectManager.ins.isItemCreated == true)
		{
			Debug.Log("AAABBB");
			yield return new WaitForSeconds(3f);
		}

	}

}
