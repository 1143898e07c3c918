/*
 * Drives the player's visible sprite and its collision reactions during a side-scrolling run.
 * Update syncs the active state animation with the parent PlayerObjectManager's playerActiveState
 * and finishes skill animations. Trigger callbacks react to colliders by tag, by InteractionObject
 * ID and by object name: they change parent state, map speed, floor flags, health and coins. The
 * Rewind* methods restore an object's state from a RewindStateStruct and pause the map so the
 * rewind label can show. Start must run first, because it caches parentsObject, which nearly every
 * other method reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class PlayerObjects : MonoBehaviour
{
	private void Start()
	{
		// Cached once here; every trigger handler, UpdateCloth and GetSkill read this reference.
		this.parentsObject = base.GetComponentInParent<PlayerObjectManager>();
		this.skillState = base.GetComponentInChildren<SkillState>();
		// A firstCheck of 2 makes this object run the one-shot BackEnd coroutine instead of
		// showing state 0, and Update then skips UpdateCloth.
		if (this.firstCheck == 2)
		{
			base.StartCoroutine(this.BackEnd());
		}
		else
		{
			this.InitSetting();
		}
	}

	private IEnumerator BackEnd()
	{
		// Calls the rewind handlers and EventTriggerChoiceCheck with freshly built arguments, then
		// destroys its own game object before yielding a frame.
		InteractionObject interactionObject = new InteractionObject();
		RewindStateStruct rewindStateStruct = default(RewindStateStruct);
		this.RewindAction(interactionObject, rewindStateStruct);
		this.RewindInterAction(interactionObject, rewindStateStruct);
		Collider2D collider = new Collider2D();
		this.EventTriggerChoiceCheck(collider);
		UnityEngine.Object.Destroy(base.gameObject);
		yield return null;
		yield break;
	}

	private void InitSetting()
	{
		// Requires at least one entry, because index 0 is enabled after all the others are hidden.
		// The state field also starts at 0, so UpdateCloth will not switch until playerActiveState
		// differs from 0.
		for (int i = 0; i < this.stateAnimations.Length; i++)
		{
			this.stateAnimations[i].gameObject.SetActive(false);
		}
		this.stateAnimations[0].gameObject.SetActive(true);
	}

	private void Update()
	{
		if (this.firstCheck != 2)
		{
			this.UpdateCloth();
		}
		this.GetSkill();
	}

	private void LifeisaGameEditorLog()
	{
		// Key handler: d multiplies map speed by ten, f restores speed and sets happiness, money
		// and music values, 5 bumps firstLoveCount, and 6 rewinds and moves the parent to a fixed
		// position.
		if (Input.GetKeyDown("d"))
		{
			GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1 * 10f;
		}
		if (Input.GetKeyDown("f"))
		{
			GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
			PlayerStateManager.Instance.playerHappy = 1f;
			PlayerStateManager.Instance.money = 5000;
			PlayerStateManager.Instance.studentTileMusic = 9;
		}
		if (Input.GetKeyDown("5"))
		{
			PlayerStateManager.Instance.firstLoveCount++;
		}
		if (Input.GetKeyDown("6"))
		{
			RewindManager.Ins.Rewind();
			this.parentsObject.transform.localPosition = new Vector2(-1.399291f, -69.4728f);
			return;
		}
	}

	public void CheckItemCourutine(bool value, Collider2D target)
	{
		// Finds the CoinPatternManager under the tile that owns the touched collider;
		// OnTriggerEnter2D passes true here for OverItem tags.
		TileManager componentInParent = target.gameObject.GetComponentInParent<TileManager>();
		componentInParent.GetComponentInChildren<CoinPatternManager>().isCoinStop = value;
	}

	public void StartItemCoututine(Collider2D target)
	{
		TileManager componentInParent = target.gameObject.GetComponentInParent<TileManager>();
		CoinPatternManager componentInChildren = componentInParent.GetComponentInChildren<CoinPatternManager>();
		// The isCoinCreated check keeps repeated StartItem contacts from restarting creation once
		// coins exist.
		if (!componentInChildren.isCoinCreated)
		{
			componentInChildren.StartCreatingItmeCourutine();
		}
	}

	private void OnTriggerEnter2D(Collider2D collision)
	{
		if (collision.tag != "Untagged")
		{
			if (collision.tag == "StartItem")
			{
				this.StartItemCoututine(collision);
			}
			else if (collision.tag == "OverItem")
			{
				this.CheckItemCourutine(true, collision);
			}
		}
		// The implicit bool test on gameObject skips colliders whose object has already been
		// destroyed.
		if (collision.gameObject)
		{
			if (collision.GetComponent<InteractionObject>() != null)
			{
				InteractionObject component = collision.GetComponent<InteractionObject>();
				this.tmpInteractiveId = component.interactionID;
				// The choice button sprite is switched on only for choice-enabled objects and
				// never while rewinding.
				if (component.isChoiceActive && !GameStateManager.Instance.IsRewind)
				{
					ChoiceButtonManager.instance.ChangeSprite(true);
				}
				this.EventTriggerCheck(component, collision);
			}
			// Name-based reactions run for every live collider, whether or not it has an
			// InteractionObject.
			this.NewCheckPlay(collision.name, collision.gameObject);
		}
	}

	private void NewCheckPlay(string value, GameObject obj)
	{
		// In most branches rewinding undoes what the forward pass set. For example, FIRECAR going
		// forward sets isHorse and state 18, and the same name during rewind puts back state 1
		// without the horse.
		if (value == "FIRECAR")
		{
			if (GameStateManager.Instance.IsRewind)
			{
				this.parentsObject.isHorse = false;
				this.parentsObject.playerActiveState = 1;
				return;
			}
			this.parentsObject.isHorse = true;
			this.parentsObject.playerActiveState = 18;
			return;
		}
		else if (value == "60139_fireStair")
		{
			// Only the rewind pass acts here: it drops the sprite depth, clears the second-floor
			// flag, stops vertical scrolling and snaps the map's y back to 0 while keeping x.
			if (GameStateManager.Instance.IsRewind)
			{
				base.GetComponentInChildren<UI2DSprite>().depth = 1;
				PlayerStateManager.Instance.isSecondFloor = false;
				GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_Rewind;
				GameStateManager.Instance.entireMapSpeed.y = 0f;
				float x = MapObject.instance.transform.localPosition.x;
				MapObject.instance.transform.localPosition = new Vector2(x, 0f);
				return;
			}
		}
		else
		{
			if (value == "EMERCAR")
			{
				if (!GameStateManager.Instance.IsRewind)
				{
					this.parentsObject.playerActiveState = 1;
					this.parentsObject.isJumpAble = true;
					return;
				}
			}
			else if (value == "ADULTEMERCAR")
			{
				// Unlike EMERCAR, this applies in both directions.
				this.parentsObject.playerActiveState = 1;
				this.parentsObject.isHorse = false;
				return;
			}
			else if (value == "MIDDLEFIRECAR")
			{
				if (GameStateManager.Instance.IsRewind)
				{
					this.parentsObject.isHorseMiddle = false;
					this.parentsObject.playerActiveState = 1;
					return;
				}
				// Picks the heavier variant at seven or more: FatItemCheck 7 gives state 10, and 6
				// gives state 8.
				if (PlayerStateManager.Instance.FatItemCheck >= 7)
				{
					this.parentsObject.isHorseMiddle = true;
					this.parentsObject.playerActiveState = 10;
					return;
				}
				this.parentsObject.isHorseMiddle = true;
				this.parentsObject.playerActiveState = 8;
				return;
			}
			else if (value == "MIDDLETILE")
			{
				if (!GameStateManager.Instance.IsRewind)
				{
					// The first owned item wins in the order 42, 34, 35, 36, 37, 39, 41, 33,
					// mapping to 1 through 8. For example, owning both 34 and 37 gives 2, and
					// owning none leaves 0.
					int num = 0;
					if (MainMenuManager.Instance.buy_State_2[42])
					{
						num = 1;
					}
					else if (MainMenuManager.Instance.buy_State_2[34])
					{
						num = 2;
					}
					else if (MainMenuManager.Instance.buy_State_2[35])
					{
						num = 3;
					}
					else if (MainMenuManager.Instance.buy_State_2[36])
					{
						num = 4;
					}
					else if (MainMenuManager.Instance.buy_State_2[37])
					{
						num = 5;
					}
					else if (MainMenuManager.Instance.buy_State_2[39])
					{
						num = 6;
					}
					else if (MainMenuManager.Instance.buy_State_2[41])
					{
						num = 7;
					}
					else if (MainMenuManager.Instance.buy_State_2[33])
					{
						num = 8;
					}
					if (this.parentsObject.isFireworkSecond)
					{
						NewMapPatternManager.Instance.CreateMiddleNoneFire_1(num);
						return;
					}
					NewMapPatternManager.Instance.CreateMiddleNoneFire(num);
					return;
				}
			}
			else if (value == "FINALFIRE")
			{
				TopPlayer.instance.SetOnFire(false);
				return;
			}
			else
			{
				if (value == "FIRESECONDEND")
				{
					if (GameStateManager.Instance.IsRewind)
					{
						// Rewinding starts the map moving backward with an upward y speed of 1 and
						// raises the linked stair's depth to 15.
						GameStateManager.Instance.entireMapSpeed = new Vector2(-1f * GameStateManager.mapSpeedX_1, 1f);
						obj.GetComponent<ObjectReturn>().stairObj.GetComponentInChildren<UI2DSprite>().depth = 15;
						return;
					}
					if (PlayerStateManager.Instance.isSecondFloor)
					{
						PlayerStateManager.Instance.isSecondFloorDone = true;
						// Going forward on the second floor marks it done, flattens scrolling and
						// drops the map to y -260.
						GameStateManager.Instance.entireMapSpeed = new Vector2(GameStateManager.mapSpeedX_1, 0f);
						float x2 = MapObject.instance.transform.localPosition.x;
						MapObject.instance.transform.localPosition = new Vector2(x2, -260f);
						return;
					}
				}
				else if (value == "FIRSTFIRE")
				{
					// The three fire names share one handler, which skips damage during rewind or
					// when the fire is turned off.
					this.DecreaseFire(obj);
					return;
				}
				else if (value == "SECONDFIRE")
				{
					this.DecreaseFire(obj);
					return;
				}
				else if (value == "THIRDFIRE")
				{
					this.DecreaseFire(obj);
					return;
				}
				else if (value == "DIEFIRE" && !GameStateManager.Instance.IsRewind && !obj.GetComponent<FireTurnOffCheck>().GetTurnOffCheck())
				{
					this.parentsObject.playerActiveState = 20;
					SoundManager.PlaySound("Firepass");
					Die_Manager.Instance.Dying("청년_순직");
					MainButtonManager.Instance.fireArchievementData[1]++;
					// The achievement fires only on the exact transition to 5, so the sixth and
					// later deaths do not award it again.
					if (MainButtonManager.Instance.fireArchievementData[1] == 5)
					{
						string text = string.Empty;
						// The language index picks the popup text, and unknown indexes fall back
						// to the index-0 text.
						switch (MainButtonManager.Instance.veldeza_language)
						{
						case 0:
							text = "희생";
							break;
						case 1:
							text = "Sacrifice";
							break;
						case 2:
							text = "犠牲";
							break;
						case 3:
							text = "牺牲";
							break;
						case 4:
							text = "牺牲";
							break;
						case 5:
							text = "Sacrifício";
							break;
						case 6:
							text = "Sacrificio";
							break;
						default:
							text = "희생";
							break;
						}
						PopUpManager.Instance.PopUpCreate(text);
						MainMenuManager.Instance.Jewelry += 10;
						Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0, null);
					}
				}
			}
		}
	}

	private void DecreaseFire(GameObject obj)
	{
		if (!GameStateManager.Instance.IsRewind && !obj.GetComponent<FireTurnOffCheck>().GetTurnOffCheck())
		{
			SoundManager.PlaySound("Smallfirehit");
			// Each hit removes 0.08 health, so 1.0 drops to 0.92 and twelve hits leave 0.04.
			PlayerStateManager.Instance.playerHp -= 0.08f;
			UpdownEffect.ins.CreateEffect(0, 1, 10010);
			this.HeatFire();
		}
	}

	private void OnTriggerStay2D(Collider2D collision)
	{
		// Runs every physics step while the player overlaps a choice-enabled object outside
		// rewind.
		if (!GameStateManager.Instance.IsRewind && collision.GetComponent<InteractionObject>() != null && collision.GetComponent<InteractionObject>().isChoiceActive)
		{
			this.isTriggerEnter = true;
			if (ChoiceButtonManager.instance.isChoiceButtonCliked && this.parentsObject.isChoiceAble)
			{
				this.EventTriggerChoiceCheck(collision);
				ChoiceButtonManager.instance.isChoiceButtonCliked = false;
			}
			// The click flag is cleared each step even without a choice, so a click counts only in
			// the step it is seen.
			ChoiceButtonManager.instance.isChoiceButtonCliked = false;
			// GetKey stays true while the key is held, so holding 1 can call
			// EventTriggerChoiceCheck on consecutive steps.
			if (Input.GetKey("1") && this.parentsObject.isChoiceAble)
			{
				this.EventTriggerChoiceCheck(collision);
				return;
			}
		}
	}

	private void OnTriggerExit2D(Collider2D collision)
	{
		// Cleared for any collider leaving, not only interaction objects.
		this.isTriggerEnter = false;
		if (collision.GetComponent<InteractionObject>() != null)
		{
			int num = collision.GetComponent<InteractionObject>().interactionID;
			ChoiceButtonManager.instance.ChangeSprite(false);
			ChoiceButtonManager.instance.isChoiceButtonCliked = false;
			switch (num)
			{
			case 60017:
				// Leaving object 60017 while jumpable with state 0 advances it to state 1 and
				// disables its choice.
				if (this.parentsObject.isJumpAble && collision.GetComponent<InteractionObject>().state == 0)
				{
					collision.GetComponent<InteractionObject>().state = 1;
					collision.GetComponent<InteractionObject>().isChoiceActive = false;
					return;
				}
				break;
			case 60080:
				if (PlayerStateManager.Instance.isSecondFloor)
				{
					PlayerStateManager.Instance.isSecondFloorGoing = true;
					return;
				}
				break;
			case 60084:
				if (!GameStateManager.Instance.IsRewind)
				{
					this.parentsObject.playerAppearance = 21;
					// Moves the collider's x offset to -190 and keeps its y.
					collision.GetComponent<BoxCollider2D>().offset = new Vector2(-190f, collision.GetComponent<BoxCollider2D>().offset.y);
					return;
				}
				break;
			case 60085:
				break;
			case 60086:
				if (!PlayerStateManager.Instance.isMiddleClerkMoolTong)
				{
					collision.GetComponent<InteractionObject>().state = 3;
					return;
				}
				break;
			default:
				// 60139 shares the 60080 behaviour: leaving it on the second floor marks the climb
				// as in progress.
				if (num == 60139 && PlayerStateManager.Instance.isSecondFloor)
				{
					PlayerStateManager.Instance.isSecondFloorGoing = true;
					return;
				}
				break;
			}
		}
	}

	private void GetSkill()
	{
		if (this.isGetSkill)
		{
			if (!GameStateManager.Instance.IsRewind)
			{
				PlayerStateManager.Instance.playerIsgetSkill = true;
				// Forward skills end when the current state animation reaches its last frame,
				// restoring state 1, normal speed and jumping, and clearing the skill flags.
				if (this.stateAnimations[this.parentsObject.playerActiveState].frameIndex == this.stateAnimations[this.parentsObject.playerActiveState].frames.Length - 1)
				{
					this.parentsObject.playerActiveState = 1;
					GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_1;
					this.parentsObject.isJumpAble = true;
					this.isGetSkill = false;
					PlayerStateManager.Instance.playerIsgetSkill = false;
					GameStateManager.Instance.map_option = false;
					return;
				}
			}
			else if (this.stateAnimations[this.parentsObject.playerActiveState].frameIndex == 0)
			{
				this.parentsObject.playerActiveState = 1;
				GameStateManager.Instance.entireMapSpeed.x = GameStateManager.mapSpeedX_Rewind;
				this.parentsObject.isJumpAble = true;
				ChoiceHobbyManager.instance.SetActiveObjects();
				this.isGetSkill = false;
			}
		}
	}

	private void UpdateCloth()
	{
		// Only acts on a change, so animations are not reset every frame. playerActiveState is
		// used as an index and must stay below stateAnimations.Length; for example, state 20 needs
		// at least 21 entries.
		if (this.parentsObject.playerActiveState != this.state)
		{
			this.state = this.parentsObject.playerActiveState;
			for (int i = 0; i < this.stateAnimations.Length; i++)
			{
				this.stateAnimations[i].gameObject.SetActive(false);
			}
			this.stateAnimations[this.state].gameObject.SetActive(true);
			this.stateAnimations[this.state].frameIndex = 0;
			this.stateAnimations[this.state].enabled = true;
			if (this.state == 2)
			{
				this.stateAnimations[this.state].frameIndex = 0;
				this.stateAnimations[this.state].enabled = true;
			}
		}
	}

	public void RewindLabelString(InteractionObject target, RewindStateStruct rewindStateStruct)
	{
		this.PlayerInvisible();
		// A timeScale of 0 freezes time-scaled motion, and the target's animation is also frozen
		// with 0 frames per second, while depth 27 draws it above the scene.
		Time.timeScale = 0f;
		target.GetComponentInChildren<UI2DSpriteAnimation>().framesPerSecond = 0;
		target.GetComponentInChildren<UI2DSprite>().depth = 27;
		if (target.interactionID == 60041)
		{
			// GetComponentsInChildren also returns the target's own component, so object 60041 and
			// all its nested interaction objects get the same restored state.
			for (int i = 0; i < target.GetComponentsInChildren<InteractionObject>().Length; i++)
			{
				target.GetComponentsInChildren<InteractionObject>()[i].state = rewindStateStruct.objectState;
			}
		}
		else
		{
			target.state = rewindStateStruct.objectState;
		}
		// Pausing here leaves the map stopped and the label visible; the target is handed to the
		// parent for later use.
		GameStateManager.Instance.IsPausedDuringRewind = true;
		RewindManager.Ins.RewindLabel.gameObject.SetActive(true);
		GameStateManager.Instance.entireMapSpeed.x = 0f;
		RewindManager.Ins.RewindLabel.gameObject.SetActive(true);
		this.parentsObject.SaveTmpInteractive(target);
	}

	public void RewindLabelStringNoneinteractive(InteractionObject target, RewindStateStruct rewindStateStruct)
	{
		// Unlike RewindLabelString, this variant neither hides the player nor changes timeScale,
		// and it restores the appearance before passing the target on and calling StartCOCO.
		this.parentsObject.playerAppearance = rewindStateStruct.playerApperance;
		target.state = rewindStateStruct.objectState;
		GameStateManager.Instance.IsPausedDuringRewind = true;
		GameStateManager.Instance.entireMapSpeed.x = 0f;
		RewindManager.Ins.RewindLabel.gameObject.SetActive(true);
		this.parentsObject.SaveTmpInteractiveAndChangeState(target);
		RewindManager.Ins.RewindLabel.gameObject.SetActive(true);
		this.parentsObject.StartCOCO();
	}

	private void JustRewindAction(InteractionObject target, RewindStateStruct rewindStateStruct)
	{
		// Restores appearance, object state and age and re-enables the choice, without pausing the
		// map or showing the label.
		this.parentsObject.playerAppearance = rewindStateStruct.playerApperance;
		target.state = rewindStateStruct.objectState;
		target.isChoiceActive = true;
		PlayerStateManager.Instance.playerAgeState = rewindStateStruct.playerAgeState;
	}

	/// <summary>
	/// Indexed by playerActiveState; only one is active at a time.
	/// </summary>
	public UI2DSpriteAnimation[] stateAnimations;

	private PlayerObjectManager parentsObject;

	public bool isPlayerObjectActive;

	/// <summary>
	/// Last state applied by UpdateCloth, compared each frame to detect changes.
	/// </summary>
	private int state;

	public GameObject coinEffect;

	public GameObject UI_ROOT;

	public bool isGetSkill;

	public bool isTriggerEnter;

	private float tmpMapSpeed;

	/// <summary>
	/// ID of the last interaction object entered.
	/// </summary>
	private int tmpInteractiveId;

	private SkillState skillState;

	/// <summary>
	/// The value 2 selects the BackEnd path in Start and skips UpdateCloth in Update.
	/// </summary>
	public int firstCheck;

	public UI2DSprite adultFireSpr;

	public UI2DSprite adultFireSprJump;
}
