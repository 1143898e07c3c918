/*
 * Turns a player landing on this collider into a new playerActiveState code on
 * PlayerObjectManager.ins. A landing only counts once jumpcut has been set elsewhere.
 * SettingActiveState then clears isJump, maps playerWeakFat to a state code and disarms jumpcut.
 * While riding, each value from 0 to 5 yields 18, except 0 on a propose tile, which changes
 * nothing. On foot, 0 to 5 map to 1 or 8, then 3, 5, 7, 8 and 9.
 */
using UnityEngine;

public class JumpStateCtl : MonoBehaviour {

	public static JumpStateCtl Instance
	{
		get
		{
			// Finds and caches the scene's instance on first use and returns null if none exists.
			if (s_instance == null)
			{
				s_instance = FindObjectOfType(typeof(JumpStateCtl)) as JumpStateCtl;
			}
			return s_instance;
		}
	}
	
	public bool jumpcut = false;
	
	private static JumpStateCtl s_instance = null;

	public void SettingActiveState()
	{

		// isHorseMiddle chooses between two identical FireState calls, so it does not change the
		// result.
		if (PlayerObjectManager.ins.isHorse) {
			if (jumpcut){
				PlayerObjectManager.ins.isJump = false;
				
				if(PlayerObjectManager.ins.playerWeakFat ==0){
					if (PlayerObjectManager.ins.isProposeTile != true) {
						if (PlayerObjectManager.ins.isHorseMiddle){
							FireState();
						}else{
							FireState();
						}
					}
				}
				else if(PlayerObjectManager.ins.playerWeakFat ==1)
				{
					if (PlayerObjectManager.ins.isHorseMiddle){
						FireState();
					}else{
						FireState();
					}
				}
				else if(PlayerObjectManager.ins.playerWeakFat ==2)
				{
					if (PlayerObjectManager.ins.isHorseMiddle){
						FireState();
					}else{
						FireState();
					}
				}
				else if(PlayerObjectManager.ins.playerWeakFat ==3)
				{
					if (PlayerObjectManager.ins.isHorseMiddle){
						FireState();
					}else{
						FireState();
					}
				}
				else if(PlayerObjectManager.ins.playerWeakFat ==4){
					FireState();
				}
				else if(PlayerObjectManager.ins.playerWeakFat ==5){
					FireState ();	
						
				}


				// Values outside 0 to 5 set no state, but they still disarm jumpcut.
				jumpcut = false;
					 
					}
		} 
		else {

				if (jumpcut){
						PlayerObjectManager.ins.isJump = false;
			
			if(PlayerObjectManager.ins.playerWeakFat ==0){
				if (PlayerObjectManager.ins.isProposeTile != true) {
					NormalState();
				}
			}
			else if(PlayerObjectManager.ins.playerWeakFat ==1)
			{
				WeakState();
			}
			else if(PlayerObjectManager.ins.playerWeakFat ==2)
			{
				FatState();
			}
			else if(PlayerObjectManager.ins.playerWeakFat ==3)
			{
				FatWeakState();
			}
			else if(PlayerObjectManager.ins.playerWeakFat ==4)
			{
				BossJump();
			}
			else if(PlayerObjectManager.ins.playerWeakFat ==5)
			{
				BossFatJump();	
			}


			jumpcut = false;

		
				
				}
		}
		
	}
	
	
	
	void OnCollisionEnter2D(Collision2D coll) {
		if(coll.gameObject.tag=="Player"){
			// The Player contact and the ROCK check are separate, so one collision can do both.
			if(!PlayerObjectManager.ins.isWheelchairEnd){
				SettingActiveState ();
			}
			
		}
		if (coll.gameObject.name == "ROCK") {
			coll.gameObject.GetComponent<RockTrigger>().SetRock();
				}
	}
	
	void NormalState()
	{
		if(PlayerObjectManager.ins.playerActiveState !=1){
			PlayerObjectManager.ins.playerActiveState =1;
			// This runs only when the state was not already 1; a middle-aged player with
			// isClerkBIgSuccess 1 then gets 8 instead of 1.
			if(PlayerStateManager.Instance.isClerkBIgSuccess == 1 && PlayerStateManager.Instance.playerAgeState == "Middle")
			{
				PlayerObjectManager.ins.playerActiveState = 8;
			}
		}
	}
	void FireState()
	{
		// Each setter writes only on change, so a repeated landing leaves an equal code untouched.
		if(PlayerObjectManager.ins.playerActiveState !=18){
			PlayerObjectManager.ins.playerActiveState =18;
			
		}
	}
	void FireMiddleState()
	{
		if(PlayerObjectManager.ins.playerActiveState !=8){
			PlayerObjectManager.ins.playerActiveState =8;
			
		}
	}
	void WeakState()
	{
		if(PlayerObjectManager.ins.playerActiveState !=3){
			PlayerObjectManager.ins.playerActiveState =3;
		}
	}
	void FatState()
	{
		if(PlayerObjectManager.ins.playerActiveState !=5){
			PlayerObjectManager.ins.playerActiveState =5;
		}
	}
	void FatWeakState()
	{
		if(PlayerObjectManager.ins.playerActiveState !=7){
			PlayerObjectManager.ins.playerActiveState =7;
		}
	}
	void BossJump()
	{
		if(PlayerObjectManager.ins.playerActiveState !=8){
			PlayerObjectManager.ins.playerActiveState =8;
		}
	}
	void BossFatJump()
	{
		if(PlayerObjectManager.ins.playerActiveState !=9){
			PlayerObjectManager.ins.playerActiveState =9;
		}
	}
	void FireMiddleFatJump()
	{
		if(PlayerObjectManager.ins.playerActiveState !=10){
			PlayerObjectManager.ins.playerActiveState =10;
		}
	}
}
