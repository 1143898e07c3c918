/*
 * The first Escape press starts RewindManager's curtain-ending coroutine, and isEnter stops later
 * presses from starting it again.
 */
using UnityEngine;

public class PlusAdvertiseCtl : MonoBehaviour
{
    private bool isEnter;
    void Start()
    {
    }

    void Update()
    {
		if (Input.GetKeyDown (KeyCode.Escape) && !isEnter) {
			StartCoroutine(RewindManager.Ins.PlayingEndWithCurtain());
            isEnter = true;
		}
    }
}
