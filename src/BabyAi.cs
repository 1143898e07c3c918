/*
 * Moves a clickable baby sprite between random points along a horizontal strip using an NGUI
 * TweenPosition. It mirrors the sprite to face its direction of travel; Direction must run after
 * the tween's from and to are set and before it plays. A click, or touching a tagged toy,
 * activates one reaction child, and objSet freezes and hides the baby. Ani_State stops each toy
 * from firing twice until objSet clears it. Update hides the whole object once the menu reports
 * babystate.
 */
using UnityEngine;

public class BabyAi : MonoBehaviour {
	public bool Direction_State = false;
	public bool Direction_State_2 = false;

	public bool[] Ani_State = new bool[5];
	public GameObject temp_obj;
	void Awake () {
		GetComponent<TweenPosition> ().from = transform.localPosition;
		GetComponent<TweenPosition> ().ResetToBeginning ();
		// Integer Random.Range excludes its maximum, so x falls in -600..439 and y in -85..-61,
		// with z 0; Awake keeps the tween's existing duration.
		GetComponent<TweenPosition> ().to = new Vector3 (Random.Range (-600, 440), Random.Range(-85, -60));
		Direction ();
		GetComponent<TweenPosition> ().PlayForward ();
	}
	
	public void ResetPos(){
		GetComponent<TweenPosition> ().from = transform.localPosition;
		GetComponent<TweenPosition> ().ResetToBeginning ();
		GetComponent<TweenPosition> ().to = new Vector3 (Random.Range (-600, 600), Random.Range(-85, -60));
		Direction ();

		float temp_distance = Vector3.Distance(GetComponent<TweenPosition>().from,GetComponent<TweenPosition>().to);

		// Random.Range(3,5) gives 3 or 4, so a 300-unit move lasts 9 or 12 seconds.
		GetComponent<TweenPosition> ().duration = (temp_distance/100) * Random.Range(3,5);

		GetComponent<TweenPosition> ().PlayForward ();
	}
	void Direction()
	{
		Vector3 temp_dir = (GetComponent<TweenPosition>().to - GetComponent<TweenPosition>().from).normalized;
		if (temp_dir.x < 0) {
			Direction_State = true;
			// Direction_State_2 latches the flip, so the 180° turn happens once per leftward run
			// rather than on every retarget.
			if(Direction_State == true && Direction_State_2 == false){
				transform.Rotate(0,180,0);
				Direction_State_2 = true;
			}

		} 
		else {
			Direction_State_2 = false;
			// localRotation.y is the quaternion component, not an angle, so this tests for the
			// flipped pose. A zero move vector also lands in this branch, as rightward.
			if(transform.localRotation.y == 1)
			{
				transform.Rotate(0,-180,0);
			}
		}
	}
	public void Click_Baby()
	{

		if (GameStateManager.Instance.babySoundInt == 0) {
			if (GameStateManager.Instance.Percent_Calculation (30)) {
				SoundManager.PlaySound ("baby_1");
			} else if (GameStateManager.Instance.Percent_Calculation (30)) {
				SoundManager.PlaySound ("baby_2");
			} else {
				SoundManager.PlaySound ("baby_3");
			}
		}

		// Picks index 0 or 1 only, one of the two click reactions.
		transform.GetChild (Random.Range (0, 2)).gameObject.SetActive (true);
		objSet ();
	}

	void objSet()
	{
		transform.GetComponent<BoxCollider>().enabled = false;
		transform.GetComponent<TweenPosition> ().enabled = false;
		transform.GetComponent<UI2DSprite> ().enabled = false;
		// Each caller sets its Ani_State flag after objSet returns, so this reset cannot undo the
		// flag just set.
		if (!transform.GetChild (0).gameObject.activeSelf) {
			for (int i = 0; i < 5; i++) {
				Ani_State [i] = false;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		// Bear has its own if, so a Bear contact is still tested against the else-if chain for the
		// other tags below.
		if (other.gameObject.CompareTag ("Bear") && Ani_State[0] == false) {
			transform.GetChild (2).gameObject.SetActive (true);
			objSet ();
			Ani_State [0] = true;
			temp_obj = other.gameObject;
			other.gameObject.SetActive (false);
		}
		if (other.gameObject.CompareTag ("BlockAni")) {
			if (Ani_State [1] == false) {
				transform.GetChild (Random.Range (3, 5)).gameObject.SetActive (true);
				objSet ();
				Ani_State [1] = true;
				temp_obj = other.gameObject;
				other.gameObject.SetActive (false);
			}
		} else if (other.gameObject.CompareTag ("Train")) {
			if (Ani_State [2] == false) {
				transform.GetChild (5).gameObject.SetActive (true);
				objSet ();
				Ani_State [2] = true;
				temp_obj = other.gameObject;
				other.gameObject.SetActive (false);
			}
		} else if (other.gameObject.CompareTag ("Sword")) {
			if (Ani_State [3] == false) {
				transform.GetChild (6).gameObject.SetActive (true);
				objSet ();
				Ani_State [3] = true;
				temp_obj = other.gameObject;
				other.gameObject.SetActive (false);
			}	
		} else if (other.gameObject.CompareTag ("Toilet") && Ani_State[4] == false) {
			transform.GetChild (7).gameObject.SetActive (true);
			objSet ();
			Ani_State [4] = true;
			temp_obj = other.gameObject;
			other.gameObject.SetActive (false);
		} 
	}

	void Update()
	{

		if (MainMenuManager.Instance.babystate) {
			gameObject.SetActive(false);
		}
	}
}
