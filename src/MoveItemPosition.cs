/*
 * On start, takes the first two MiddleCoinPattern children and, if the player is married, moves
 * them to local x 2500 and 7200. Their y is kept in both cases.
 */
using UnityEngine;

public class MoveItemPosition : MonoBehaviour
{
	// Use this for initialization
  

	
	void Start () 
	{
		// At least two such children are needed, or the indexing below throws. Going through
		// Vector2 sets z to 0 when the positions are written back.
		MiddleCoinPattern[] girlPattern = GetComponentsInChildren<MiddleCoinPattern>();
		Vector2 leftLocalPos = girlPattern[0].transform.localPosition;
		Vector2 rigthLocalPos = girlPattern[1].transform.localPosition;

		if (PlayerStateManager.Instance.isMarried == true) {
			leftLocalPos.x = 2500f;
			rigthLocalPos.x = 7200f;
		}

		girlPattern[0].transform.localPosition = leftLocalPos;
		girlPattern[1].transform.localPosition = rigthLocalPos;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
