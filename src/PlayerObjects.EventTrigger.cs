/*
 * Handles a trigger that the player touches and routes it by the object's interactionID. While a
 * rewind is running, it replays car routes and restores saved records popped from RewindManager
 * for objects flagged isRewindObject. Otherwise it applies that stage's effect once and marks the
 * object isEnter. Those effects write shared singletons: game state, player state, menu purchase
 * flags, sound, and the map builders. Most stage cases call SaveData and set isRewindObject, so a
 * later rewind can find and restore that point. The map-end trigger runs a life-clear pass, which
 * unlocks or advances achievements through a small helper chain that updates the menu's progress
 * arrays, shows a localized popup and reports to Unity's Social API.
 */
using UnityEngine;

public partial class PlayerObjects : MonoBehaviour
{
	/// <summary>
	/// The collision argument is never read. The rewind branch returns early. Otherwise an object
	/// already flagged isEnter is ignored, so each forward effect runs at most once per object.
	/// Cases that break, and IDs with no case at all, fall through to the final isEnter assignment.
	/// Cases 70000, 70001 and 70004 return and set isEnter themselves.
	/// </summary>
	private void EventTriggerCheck(InteractionObject targetObject, Collider2D collision)
	{
		int interactionID = targetObject.interactionID;
		// During a rewind, isEnter is neither checked nor set. A trigger can fire again on the way
		// back, and only its rewind-specific action or its saved record is applied.
		if (GameStateManager.Instance.IsRewind)
		{
			switch (interactionID)
			{
			// This ID closes the rewind: it hides the rewind label, stops the map scroll and
			// closes the curtain.
			case 70007:
				RewindManager.Ins.RewindLabel.gameObject.SetActive(false);
				GameStateManager.Instance.entireMapSpeed.x = 0f;
				RewindManager.Ins.SetCloseCurtain();
				break;
			case 60060:
			case 60061:
			case 60062:
			case 60063:
			case 60064:
			case 60065:
			{
				PlayerInvisible();
				GameStateManager.Instance.entireMapSpeed.x = 0f;
				// The rewind route runs from -20822 to -18914, which swaps the forward route's
				// start and end (set further down), so the car retraces its path.
				Vector3 vector = new Vector3(-20822f, 0f, 0f);
				Vector3 vector2 = new Vector3(-18914f, 0f, 0f);
				// The rewind mapping is 60064 and 60065 → 0, 60063 → 1, 60062 → 2, 60061 → 3 and
				// 60060 → 4. For example, 60062 hands type 2 to StartCarRoutine. The assignments
				// for 60064 and 60065 only repeat the default of 0.
				int type = 0;
				if (interactionID == 60065)
				{
					type = 0;
				}
				if (interactionID == 60064)
				{
					type = 0;
				}
				if (interactionID == 60063)
				{
					type = 1;
				}
				if (interactionID == 60062)
				{
					type = 2;
				}
				if (interactionID == 60061)
				{
					type = 3;
				}
				if (interactionID == 60060)
				{
					type = 4;
				}
				MapObject.instance.StartCarRoutine(vector, vector2, targetObject, type);
				break;
			}
			}
			// The top record is popped first. If its ID differs from this trigger, newEventStack
			// is scanned, and because the loop does not break, the last matching entry wins. With
			// no match, the popped record is used anyway. The pop has already happened in every
			// case.
			if (targetObject.isRewindObject)
			{
				RewindStateStruct item = RewindManager.Ins.stack.Pop();
				if (interactionID != item.interaction.interactionID)
				{
					for (int i = 0; i < RewindManager.Ins.newEventStack.Length; i++)
					{
						if (RewindManager.Ins.newEventStack[i].interaction.interactionID == interactionID)
						{
							item = RewindManager.Ins.newEventStack[i];
						}
					}
				}
				InteractionObject targetObject2 = targetObject;
				// Clearing the flag means a second hit in the same rewind fails the check above,
				// so no further record is popped for this object.
				targetObject.isRewindObject = false;
				// Records whose interaction is player-interactive go to RewindInterAction; all
				// others go to RewindAction.
				if (item.interaction.isPlayerInteractive)
				{
					RewindInterAction(targetObject2, item);
				}
				else
				{
					RewindAction(targetObject2, item);
				}
			}
			return;
		}
		if (targetObject.isEnter)
		{
			return;
		}
		switch (interactionID)
		{
		// This is the childhood start. The appearance is 53 when purchase flag 13 is set and 6
		// otherwise. The case returns after setting isEnter itself.
		case 70000:
			MapObject.instance.SettingOff();
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			targetObject.state = 1;
			if (MainMenuManager.Instance.buy_State_2[13])
			{
				GetComponentInParent<PlayerObjectManager>().playerAppearance = 53;
			}
			else
			{
				GetComponentInParent<PlayerObjectManager>().playerAppearance = 6;
			}
			PlayerStateManager.Instance.playerAgeState = "Child";
			SoundManager.PlaySound("16_sfx_Door");
			SoundManager.PlayMusic("04_bgm_Child");
			targetObject.isEnter = true;
			MiddleStatusController.instance.SetObject(0);
			MainMenuManager.Instance.babystate = true;
			return;
		case 70001:
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			// The guard applies the student music, appearance and age only on the first move into
			// Student. Appearance is 7 plus playerCharacterType for types 0–4, so type 3 gives 10.
			// Any other type leaves the appearance unchanged.
			if (PlayerStateManager.Instance.playerAgeState != "Student")
			{
				SoundManager.PlayMusic("06_bgm_Student");
				switch (PlayerStateManager.playerCharacterType)
				{
				case 0:
					GetComponentInParent<PlayerObjectManager>().playerAppearance = 7;
					break;
				case 1:
					GetComponentInParent<PlayerObjectManager>().playerAppearance = 8;
					break;
				case 2:
					GetComponentInParent<PlayerObjectManager>().playerAppearance = 9;
					break;
				case 3:
					GetComponentInParent<PlayerObjectManager>().playerAppearance = 10;
					break;
				case 4:
					GetComponentInParent<PlayerObjectManager>().playerAppearance = 11;
					break;
				}
				PlayerStateManager.Instance.playerAgeState = "Student";
			}
			MiddleStatusController.instance.SetObject(2);
			// With the dog companion active, all sub objects are hidden on entering school.
			if (PlayerStateManager.Instance.isDogWith)
			{
				SubObjectManager.ins.SetSubObjectsAllActiveFalse();
			}
			// A coin pattern is started only when none is already active, so the pattern is not
			// restarted.
			if (!SchoolTileManager.instance.isCoinActive)
			{
				SchoolTileManager.instance.CoinPatterManagement();
			}
			targetObject.isEnter = true;
			return;
		// 70002 and 70003 only set state 1; the shared tail then marks them entered.
		case 70002:
			targetObject.state = 1;
			break;
		case 70003:
			targetObject.state = 1;
			break;
		// This is the adult stage. The job is chosen from the student tile counts, and a picker
		// opens when more than one job qualifies.
		case 70004:
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			MiddleStatusController.instance.SetObject(1);
			if (PlayerStateManager.Instance.playerAgeState != "Adult")
			{
				// JungDDa receives the five student tile counts, and its result is read as flags
				// at indices 0 through 8. Each true flag overwrites playerJobName, so the highest
				// true index decides the name. num counts only indices 1–5, 7 and 8. For example,
				// flags 1 and 4 give "SoccerPlayer" with num 2, while flag 0 alone gives "Clerk"
				// with num 0.
				bool[] array = GameStateManager.Instance.JungDDa(new int[5]
				{
					PlayerStateManager.Instance.studentTileBook,
					PlayerStateManager.Instance.studentTileDoctor,
					PlayerStateManager.Instance.studentTileDrawing,
					PlayerStateManager.Instance.studentTileSoccer,
					PlayerStateManager.Instance.studentTileMusic
				});
				int num = 0;
				if (array[0])
				{
					PlayerStateManager.Instance.playerJobName = "Clerk";
				}
				if (array[1])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "Doctor";
				}
				if (array[2])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "Universe";
				}
				if (array[3])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "Artist";
				}
				if (array[4])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "SoccerPlayer";
				}
				if (array[5])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "Singer";
				}
				// Index 6 chooses Worker when purchase flag 32 is set, and Clerk otherwise. It is
				// not counted in num, so it can never open the picker.
				if (array[6])
				{
					if (MainMenuManager.Instance.buy_State_2[32])
					{
						PlayerStateManager.Instance.playerJobName = "Worker";
					}
					else
					{
						PlayerStateManager.Instance.playerJobName = "Clerk";
					}
				}
				if (array[7])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "Police";
				}
				if (array[8])
				{
					num++;
					PlayerStateManager.Instance.playerJobName = "FireWorker";
				}
				// The picker fills spr_job_kind_sellect in flag order, mapping indices 1–5 to
				// spr_job_kind 0–4, index 7 to 5 and index 8 to 6. These are the same flags
				// counted into num, so num2 finishes equal to the array length. For example, flags
				// 2 and 7 give {spr_job_kind[1], spr_job_kind[5]}.
				if (num >= 2)
				{
					GameStateManager.Instance.spr_job_kind_sellect = new Sprite[num];
					int num2 = 0;
					if (array[1])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[0];
						num2++;
					}
					if (array[2])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[1];
						num2++;
					}
					if (array[3])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[2];
						num2++;
					}
					if (array[4])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[3];
						num2++;
					}
					if (array[5])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[4];
						num2++;
					}
					if (array[7])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[5];
						num2++;
					}
					if (array[8])
					{
						GameStateManager.Instance.spr_job_kind_sellect[num2] = GameStateManager.Instance.spr_job_kind[6];
						num2++;
					}
					// The sprite animation on child 7 cycles the candidate icons at one frame per
					// second. The map scroll stops, isGameStart is cleared and start_job_sellect
					// is set, which defers the job setup below.
					GameStateManager.Instance.sprIcon = base.gameObject.transform.GetChild(7).gameObject;
					GameStateManager.Instance.sprIcon.GetComponent<UI2DSpriteAnimation>().frames = GameStateManager.Instance.spr_job_kind_sellect;
					GameStateManager.Instance.sprIcon.GetComponent<UI2DSpriteAnimation>().framesPerSecond = 1;
					RewindManager.Ins.RewindLabel.gameObject.SetActive(false);
					GameStateManager.Instance.entireMapSpeed.x = 0f;
					GameStateManager.Instance.isGameStart = false;
					GameStateManager.Instance.start_job_sellect = true;
				}
				// While start_job_sellect is set, the appearance, pay, music and the Adult age are
				// all left unapplied. The age guard above therefore still passes on a later entry.
				if (!GameStateManager.Instance.start_job_sellect)
				{
					// Each job sets its appearance, a moneyIncreasement that is higher when its
					// purchase flag is set (Doctor gets 44 instead of 40), clears its
					// money_kind_check slot, and picks its music. FireWorker has no purchase
					// variant and clears no slot. A name with no case here leaves all of these
					// unchanged.
					switch (PlayerStateManager.Instance.playerJobName)
					{
					case "Clerk":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 13;
						if (MainMenuManager.Instance.buy_State_2[19])
						{
							PlayerStateManager.Instance.moneyIncreasement = 22;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 20;
						}
						PlayerStateManager.Instance.money_kind_check[0] = 0;
						SoundManager.PlayMusic("11_bgm_Job1");
						break;
					case "Doctor":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 14;
						if (MainMenuManager.Instance.buy_State_2[14])
						{
							PlayerStateManager.Instance.moneyIncreasement = 44;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 40;
						}
						PlayerStateManager.Instance.money_kind_check[1] = 0;
						SoundManager.PlayMusic("11_bgm_Job1");
						break;
					case "Universe":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 15;
						if (MainMenuManager.Instance.buy_State_2[31])
						{
							PlayerStateManager.Instance.moneyIncreasement = 53;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 48;
						}
						PlayerStateManager.Instance.money_kind_check[2] = 0;
						SoundManager.PlayMusic("11_bgm_Job1");
						break;
					case "Artist":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 16;
						if (MainMenuManager.Instance.buy_State_2[17])
						{
							PlayerStateManager.Instance.moneyIncreasement = 9;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 8;
						}
						PlayerStateManager.Instance.money_kind_check[3] = 0;
						SoundManager.PlayMusic("11_bgm_Job1");
						break;
					case "SoccerPlayer":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 17;
						if (MainMenuManager.Instance.buy_State_2[18])
						{
							PlayerStateManager.Instance.moneyIncreasement = 35;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 32;
						}
						PlayerStateManager.Instance.money_kind_check[4] = 0;
						SoundManager.PlayMusic("10_bgm_Soccer_Musician_1");
						break;
					case "Singer":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 18;
						if (MainMenuManager.Instance.buy_State_2[29])
						{
							PlayerStateManager.Instance.moneyIncreasement = 13;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 12;
						}
						PlayerStateManager.Instance.money_kind_check[5] = 0;
						SoundManager.PlayMusic("10_bgm_Soccer_Musician_1");
						break;
					case "Worker":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 19;
						if (MainMenuManager.Instance.buy_State_2[25])
						{
							PlayerStateManager.Instance.moneyIncreasement = 9;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 8;
						}
						PlayerStateManager.Instance.money_kind_check[6] = 0;
						SoundManager.PlayMusic("11_bgm_Job1");
						break;
					case "Police":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 20;
						if (MainMenuManager.Instance.buy_State_2[26])
						{
							PlayerStateManager.Instance.moneyIncreasement = 22;
						}
						else
						{
							PlayerStateManager.Instance.moneyIncreasement = 20;
						}
						PlayerStateManager.Instance.money_kind_check[7] = 0;
						SoundManager.PlayMusic("11_bgm_Job1");
						break;
					case "FireWorker":
						GetComponentInParent<PlayerObjectManager>().playerAppearance = 56;
						PlayerStateManager.Instance.moneyIncreasement = 20;
						SoundManager.PlayMusic("35_bgm_Rewind1");
						break;
					}
					PlayerStateManager.Instance.playerAgeState = "Adult";
				}
			}
			// With the bully companion active, all sub objects are hidden.
			if (PlayerStateManager.Instance.isBullyWith)
			{
				SubObjectManager.ins.SetSubObjectsAllActiveFalse();
			}
			targetObject.isEnter = true;
			return;
		// This is the proposal stage. It sets active state 9, disables jumping, marks the propose
		// tile, resets the flower car and starts the proposal music.
		case 70006:
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			GetComponentInParent<PlayerObjectManager>().playerActiveState = 9;
			parentsObject.isJumpAble = false;
			parentsObject.isProposeTile = true;
			FlowerCarObjectManager.instance.SetInitFlowerCar();
			SoundManager.PlayMusic("19_bgm_Propose");
			break;
		// This case copies the job name into ClearDieManager before the parent CarmoveTileManager
		// buys and spawns the car. It takes no snapshot and sets no rewind flag.
		case 60077:
			ClearDieManager.Instance.job = PlayerStateManager.Instance.playerJobName;
			targetObject.GetComponentInParent<CarmoveTileManager>().PurchaseCarAndCreateCar();
			break;
		case 60078:
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			// girlFriendType 0 builds the house without marriage; any other value builds the
			// marriage house.
			if (PlayerStateManager.Instance.girlFriendType == 0)
			{
				NewMapPatternManager.Instance.CreateNonMarrageHouse();
			}
			else
			{
				NewMapPatternManager.Instance.CreateMarrageHouse();
			}
			targetObject.isEnter = true;
			break;
		case 60079:
			PlayerStateManager.Instance.isMiddle = true;
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			parentsObject.playerAppearance = 34;
			parentsObject.playerActiveState = 1;
			PlayerStateManager.Instance.isPetalsState = 0;
			parentsObject.isJumpAble = false;
			NewMapPatternManager.Instance.CreateMiddleTile();
			SoundManager.PlayMusic("21_bgm_Housemaker");
			parentsObject.isProposeTile = false;
			targetObject.isEnter = true;
			break;
		// babyType becomes 0 when the first Percent_Calculation on percentBaby returns false.
		// Otherwise a second call with 50 picks 1 or 2.
		case 60081:
			parentsObject.isJumpAble = false;
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			SoundManager.PlayMusic("21_bgm_Housemaker");
			if (GameStateManager.Instance.Percent_Calculation(PlayerStateManager.Instance.percentBaby))
			{
				if (GameStateManager.Instance.Percent_Calculation(50f))
				{
					PlayerStateManager.Instance.babyType = 1;
				}
				else
				{
					PlayerStateManager.Instance.babyType = 2;
				}
			}
			else
			{
				PlayerStateManager.Instance.babyType = 0;
			}
			targetObject.GetComponentInParent<MarriageHouseTileManager>().SetMarrageHouse();
			// When there is a girlfriend (type not 0), all sub objects are hidden.
			if (PlayerStateManager.Instance.girlFriendType != 0)
			{
				SubObjectManager.ins.SetSubObjectsAllActiveFalse();
			}
			targetObject.isEnter = true;
			PlayerStateManager.Instance.isPetalsState = 0;
			PlayerStateManager.Instance.isMiddle = true;
			parentsObject.playerActiveState = 1;
			break;
		case 60083:
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			PlayerStateManager.Instance.isMiddle = true;
			// The first-floor house and the next middle tile are built only when the second floor
			// is not in use.
			if (!PlayerStateManager.Instance.isSecondFloor)
			{
				targetObject.GetComponentInParent<MarriageHouseTileManager>().SetFirstFloorHouse();
				NewMapPatternManager.Instance.CreateMiddleTile();
			}
			break;
		case 60084:
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			parentsObject.isProposeTile = false;
			// On the second floor, this finishes the floor: map speed returns to mapSpeedX_1,
			// jumping is re-enabled, and the map is moved to y -260 while its x is kept. Without
			// the second floor, only the snapshot and the propose flag change.
			if (PlayerStateManager.Instance.isSecondFloor)
			{
				PlayerStateManager.Instance.isSecondFloorDone = true;
				GameStateManager.Instance.entireMapSpeed = new Vector2(GameStateManager.mapSpeedX_1, 0f);
				targetObject.isEnter = true;
				PlayerStateManager.Instance.isPetalsState = 0;
				PlayerObjectManager.ins.isJumpAble = true;
				float x = MapObject.instance.transform.localPosition.x;
				MapObject.instance.transform.localPosition = new Vector2(x, -260f);
			}
			break;
		// This is the middle-age stage. Its appearance and music come from the job name, and a
		// name with no case keeps the current appearance and music.
		case 60085:
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			parentsObject.isJumpAble = true;
			PlayerStateManager.Instance.isPetalsState = 0;
			PlayerStateManager.Instance.playerAgeState = "Middle";
			switch (PlayerStateManager.Instance.playerJobName)
			{
			case "Clerk":
				parentsObject.playerAppearance = 22;
				SoundManager.PlayMusic("26_bgm_Job2");
				// An isClerkBIgSuccess of 1 raises the pay to 200 and sets active state 8. It also
				// unlocks achievement 17 once, through an inline version of UnlockAchievement with
				// a jewel reward, using the same language mapping as GetLocalizedTitle.
				if (PlayerStateManager.Instance.isClerkBIgSuccess == 1)
				{
					PlayerStateManager.Instance.moneyIncreasement = 200;
					EvneniaDebug.Log("Boss Done..!");
					parentsObject.playerActiveState = 8;
					if (!MainMenuManager.Instance.list_state[17])
					{
						MainMenuManager.Instance.list_data[17] = MainMenuManager.Instance.list_data_end[17];
						MainMenuManager.Instance.list_state[17] = true;
						string status = string.Empty;
						switch (MainButtonManager.Instance.veldeza_language)
						{
						case 0:
							status = "말단부터 정상까지";
							break;
						case 1:
							status = "From the bottom to the top";
							break;
						case 2:
							status = "末端からトップまで";
							break;
						case 3:
							status = "从草根到上流";
							break;
						case 4:
							status = "從草根到上流";
							break;
						case 5:
							status = "Do fundo do poço ao topo";
							break;
						case 6:
							status = "De la nada, hasta la cima";
							break;
						default:
							status = "말단부터 정상까지";
							break;
						}
						PopUpManager.Instance.PopUpCreate(status);
						MainMenuManager.Instance.jewelryCount++;
						Social.ReportProgress("ACHIEVEMENT_ID_17", 100.0, null);
					}
				}
				break;
			case "Doctor":
				parentsObject.playerAppearance = 23;
				SoundManager.PlayMusic("26_bgm_Job2");
				break;
			case "Universe":
				parentsObject.playerAppearance = 24;
				SoundManager.PlayMusic("26_bgm_Job2");
				break;
			case "Artist":
				parentsObject.playerAppearance = 25;
				SoundManager.PlayMusic("26_bgm_Job2");
				break;
			case "SoccerPlayer":
				parentsObject.playerAppearance = 26;
				SoundManager.PlayMusic("24_bgm_Soccer_Musician_2");
				break;
			case "Singer":
				parentsObject.playerAppearance = 27;
				SoundManager.PlayMusic("24_bgm_Soccer_Musician_2");
				break;
			case "Worker":
				parentsObject.playerAppearance = 28;
				SoundManager.PlayMusic("26_bgm_Job2");
				break;
			case "Police":
				parentsObject.playerAppearance = 29;
				SoundManager.PlayMusic("26_bgm_Job2");
				break;
			case "FireWorker":
				parentsObject.playerAppearance = 57;
				parentsObject.isHorse = false;
				SoundManager.PlayMusic("35_bgm_Rewind1");
				break;
			}
			// These calls run for every job, after the appearance is chosen, including names that
			// matched no case.
			parentsObject.CallMiddleDeadHpDecreasement();
			parentsObject.isMiddleEnter = true;
			parentsObject.isProposeTile = false;
			break;
		// This is the old-age entry. isOldHouseCreate ensures the old tiles, age, music and
		// appearance are applied only once. oldHouseType 0, 1 and 2 map to appearances 33, 32 and
		// 31.
		case 60102:
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			parentsObject.isHorseMiddle = false;
			parentsObject.playerWeakFat = 0;
			parentsObject.playerActiveState = 1;
			if (!PlayerStateManager.Instance.isOldHouseCreate)
			{
				switch (PlayerStateManager.Instance.oldHouseType)
				{
				case 0:
					parentsObject.playerAppearance = 33;
					break;
				case 1:
					parentsObject.playerAppearance = 32;
					break;
				case 2:
					parentsObject.playerAppearance = 31;
					break;
				}
				NewMapPatternManager.Instance.CreateOldMapTile();
				PlayerStateManager.Instance.isOldHouseCreate = true;
				PlayerStateManager.Instance.playerAgeState = "Old";
				SoundManager.PlayMusic("34_bgm_Old");
			}
			break;
		// This case handles a repeating old-age tile. The wife is attached once, with a sub object
		// chosen by oldHouseType. The map keeps extending while hp is above 0. The ending depends
		// on a 0.17 threshold: hp 0.17 or less, while not yet dead, builds the ending tile, sets
		// isDead and locks controls, and hp 0.18 re-enables them. Once isDead is set, neither
		// branch runs.
		case 60103:
			if (PlayerStateManager.Instance.girlFriendType != 0 && !PlayerStateManager.Instance.isOldWifeWith)
			{
				switch (PlayerStateManager.Instance.oldHouseType)
				{
				case 0:
					SubObjectManager.ins.SetObject(10, true);
					break;
				case 1:
					SubObjectManager.ins.SetObject(11, true);
					break;
				case 2:
					SubObjectManager.ins.SetObject(12, true);
					break;
				}
				PlayerStateManager.Instance.isOldWifeWith = true;
			}
			if (PlayerStateManager.Instance.playerHp > 0f)
			{
				NewMapPatternManager.Instance.CreateOldMapTilePlaying();
			}
			if (PlayerStateManager.Instance.playerHp <= 0.17f && !PlayerStateManager.Instance.isDead)
			{
				NewMapPatternManager.Instance.CreateOldMapTileEnding();
				PlayerStateManager.Instance.isDead = true;
				PlayerObjectManager.ins.isSkillAble = false;
				PlayerObjectManager.ins.isJumpAble = false;
				parentsObject.isJumpAble = false;
				parentsObject.isChoiceAble = false;
			}
			else if (PlayerStateManager.Instance.playerHp > 0.17f && !PlayerStateManager.Instance.isDead)
			{
				PlayerStateManager.Instance.isDead = false;
				PlayerObjectManager.ins.isSkillAble = true;
				PlayerObjectManager.ins.isJumpAble = true;
				parentsObject.isJumpAble = true;
				parentsObject.isChoiceAble = true;
			}
			// This counter advances on each old tile processed while the wife is present.
			if (PlayerStateManager.Instance.isOldWifeWith)
			{
				PlayerStateManager.Instance.isOldWifeWithOneLife++;
			}
			break;
		// The trigger's collider is widened to 300 while its height is kept. Sub objects and
		// clouds are hidden. If isEnding is already set, the case stops there; otherwise the music
		// stops and the PlayingEnd coroutine runs for this object.
		case 60107:
		{
			SaveData(targetObject);
			targetObject.isRewindObject = true;
			BoxCollider2D boxCollider2D = targetObject.GetComponent<BoxCollider2D>();
			float age = 300f;
			Vector2 size = targetObject.GetComponent<BoxCollider2D>().size;
			boxCollider2D.size = new Vector2(age, size.y);
			GameStateManager.Instance.IsPausedDuringRewind = true;
			SubObjectManager.ins.SetSubObjectsAllActiveFalse();
			CloudEffectManager.instance.SetActiveCloud(false);
			if (PlayerStateManager.Instance.isEnding)
			{
				break;
			}
			parentsObject.isPlayermapEnd = false;
			SoundManager.StopMusic();
			StartCoroutine(PlayingEnd(targetObject));
			break;
		}
		// For a FireWorker, the horse flags and active state depend on IsRewind. Every job then
		// has house prices checked.
		case 70011:
			SoundManager.PlayMusic("18_bgm_Store");
			if (PlayerStateManager.Instance.playerJobName == "FireWorker")
			{
				if (GameStateManager.Instance.IsRewind)
				{
					parentsObject.isHorse = true;
					parentsObject.isHorseMiddle = true;
					parentsObject.playerActiveState = 8;
				}
				else
				{
					parentsObject.isHorse = false;
					parentsObject.isHorseMiddle = false;
					parentsObject.playerWeakFat = 0;
					parentsObject.playerActiveState = 1;
				}
			}
			RealEstateManager.instance.CheckPriceHouse();
			break;
		case 70012:
			targetObject.state = 1;
			SoundManager.PlaySound("16_sfx_Door");
			break;
		// On the forward pass, the car runs from -18914 to -20822. 60064 and 60065 also take 10
		// money with a cash effect. The car type uses the same mapping as the rewind branch, so
		// for example 60061 gives type 3.
		case 60060:
		case 60061:
		case 60062:
		case 60063:
		case 60064:
		case 60065:
		{
			parentsObject.isJumpAble = true;
			if (interactionID == 60064 || interactionID == 60065)
			{
				UpdownEffect.ins.CreateEffect(0, 1, 10019);
				UpdownEffect.ins.MoneyDecreatment(10);
				SoundManager.PlaySound("14_sfx_Cash");
			}
			PlayerInvisible();
			GameStateManager.Instance.entireMapSpeed.x = 0f;
			SoundManager.PlaySound("61_sfx_CarBegin");
			PlayerStateManager.Instance.isPetalsState = 2;
			Vector3 carStart = new Vector3(-18914f, 0f, 0f);
			Vector3 carEnd = new Vector3(-20822f, 0f, 0f);
			int carType = 0;
			if (interactionID == 60063)
			{
				carType = 1;
			}
			if (interactionID == 60062)
			{
				carType = 2;
			}
			if (interactionID == 60061)
			{
				carType = 3;
			}
			if (interactionID == 60060)
			{
				carType = 4;
			}
			MapObject.instance.StartCarRoutine(carStart, carEnd, targetObject, carType);
			ProposeTileManager.instance.CreateFirstLove();
			break;
		}
		// Choosing is enabled only when the active state is not 5. The tail still marks the object
		// entered either way.
		case 60127:
			if (parentsObject.playerActiveState != 5)
			{
				targetObject.state = 1;
				targetObject.isChoiceActive = true;
				targetObject.isEnter = true;
			}
			break;
		// The wife's death applies only when hp is at least 0.17. It lowers happiness by 0.16,
		// sets isWifeDead and counts toward the loneliness achievement.
		case 60128:
			if (PlayerStateManager.Instance.playerHp >= 0.17f)
			{
				Debug.Log("거지 와이프 죽음.");
				PlayerInvisible();
				RewindManager.Ins.RewindLabel.gameObject.SetActive(false);
				GameStateManager.Instance.entireMapSpeed.x = 0f;
				InterActiveObjectStateChange(targetObject, 1, true);
				SubObjectManager.ins.SetSubObjectsAllActiveFalse();
				SaveData(targetObject);
				targetObject.isRewindObject = true;
				UpdownEffect.ins.HappyDecreatment(0.16f);
				PlayerStateManager.Instance.isWifeDead = true;
				AddLonelinessProgress();
				parentsObject.isJumpAble = true;
			}
			break;
		// This matches 60128, but it does not hide the rewind label or log anything.
		case 60129:
		case 60130:
			if (PlayerStateManager.Instance.playerHp >= 0.17f)
			{
				PlayerInvisible();
				SaveData(targetObject);
				targetObject.isRewindObject = true;
				GameStateManager.Instance.entireMapSpeed.x = 0f;
				InterActiveObjectStateChange(targetObject, 1, true);
				SubObjectManager.ins.SetSubObjectsAllActiveFalse();
				UpdownEffect.ins.HappyDecreatment(0.16f);
				AddLonelinessProgress();
				PlayerStateManager.Instance.isWifeDead = true;
				parentsObject.isJumpAble = true;
			}
			break;
		// This case locks the time scale control, sets active state 3 and resets playStyle. Sub
		// objects are hidden only while the wife is alive.
		case 60131:
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			PlayerStateManager.Instance.timeScaleTouch.SetActive(false);
			PlayerStateManager.Instance.isTimeScaleAble = false;
			parentsObject.playerActiveState = 3;
			PlayerStateManager.Instance.isBackFalseCheck = true;
			PlayerObjectManager.ins.playStyle = 0;
			if (!PlayerStateManager.Instance.isWifeDead)
			{
				SubObjectManager.ins.SetSubObjectsAllActiveFalse();
			}
			break;
		// This case only records a rewind point.
		case 60132:
			targetObject.isRewindObject = true;
			SaveData(targetObject);
			break;
		case 60039:
			PlayerStateManager.Instance.isSuspectorMove = true;
			break;
		case 60042:
			PlayerStateManager.Instance.isSuspectorFastMove = true;
			break;
		case 60118:
			NewMapPatternManager.Instance.JoobooTile();
			PlayerStateManager.Instance.playerJobName = "Jooboo";
			targetObject.isEnter = true;
			parentsObject.isProposeTile = false;
			break;
		case 60119:
			parentsObject.playerAppearance = 30;
			PlayerStateManager.Instance.playerAgeState = "Middle";
			parentsObject.isProposeTile = false;
			PlayerStateManager.Instance.FatItemCheck = 0;
			parentsObject.CallMiddleDeadHpDecreasement();
			break;
		case 60000:
			targetObject.state = 1;
			GameStateManager.Instance.slide_kind_babystate = true;
			break;
		// The carried InteractionObject is the first one found under the player manager. It is
		// handed over to the target with state 3 and control is restored. If none is found,
		// nothing changes.
		case 60018:
		{
			InteractionObject carriedObject = GetComponentInParent<PlayerObjectManager>().GetComponentInChildren<InteractionObject>();
			if (carriedObject != null)
			{
				carriedObject.state = 3;
				carriedObject.transform.SetParent(targetObject.transform);
				parentsObject.isJumpAble = true;
				parentsObject.playerActiveState = 1;
			}
			break;
		}
		case 60023:
			InterActiveObjectStateChange(targetObject, 1, false);
			break;
		// This is the end of the map. Time scale is reset to 1, the scroll stops, the player is
		// nudged 0.01 to the right, the life-clear achievements are checked, and the option button
		// is disabled.
		case 60110:
			SaveData(targetObject);
			PlayerStateManager.Instance.timeScaleTouch.SetActive(false);
			Time.timeScale = 1f;
			GameStateManager.Instance.entireMapSpeed.x = 0f;
			parentsObject.isPlayermapEnd = true;
			transform.Translate(Vector2.right * 0.01f);
			CheckLifeClearAchievements();
			targetObject.isEnter = true;
			GameStateManager.Instance.map_option = true;
			OptionButtonManager.Instance.gameObject.GetComponent<UIButton>().enabled = false;
			break;
		}
		// Every non-returning path reaches this line, including IDs that matched no case.
		targetObject.isEnter = true;
	}

	/// <summary>
	/// Runs once per cleared life. One-shot achievements are checked first, and each is skipped
	/// when it is already unlocked. Then clearCount rises, and the counted achievements 0–7 advance
	/// by one toward goals of 1, 2, 5, 10, 20, 50, 100 and 200. For example, on the fifth counted
	/// clear, index 2 reaches its goal of 5 and unlocks. Jewels are given for 27, 28 and 0–7, but
	/// not for 36, 37, 41, 42 or 43.
	/// </summary>
	private void CheckLifeClearAchievements()
	{
		if (PlayerStateManager.Instance.money >= 5000 && !MainMenuManager.Instance.list_state[27])
		{
			UnlockAchievement(27, GetLocalizedTitle("수전노", "Miser", "守銭奴", "守财奴", "守財奴", "Avarento", "Tacaño"), "ACHIEVEMENT_ID_27", true);
		}
		if (PlayerStateManager.Instance.playerHappy >= 1f && !MainMenuManager.Instance.list_state[28])
		{
			UnlockAchievement(28, GetLocalizedTitle("행복 전도사", "Happiness preacher", "幸せ伝道師", "幸福伝道師", "幸福伝道師", "Pregador da felicidade", "Exhumando felicidad"), "ACHIEVEMENT_ID_28", true);
		}
		// Achievements 36, 37 and 41 unlock when their noJump, noChoice and noCoin flags are still
		// false at the end of the map.
		if (!GameStateManager.Instance.noJump_Ac36 && !MainMenuManager.Instance.list_state[36])
		{
			UnlockAchievement(36, GetLocalizedTitle("운동 부족", "Lack of exercise", "運動不足", "运动不足 ", "運動不足", "Falta de exercício", "Falta de ejercicio"), "ACHIEVEMENT_ID_36", false);
		}
		if (!GameStateManager.Instance.noChoice_Ac37 && !MainMenuManager.Instance.list_state[37])
		{
			UnlockAchievement(37, GetLocalizedTitle("속세를 떠나서", "Leaving society", "俗世を離れて", "离开凡世", "離開凡世", "Saindo da sociedade", "Abandonando la sociedad"), "ACHIEVEMENT_ID_37", false);
		}
		if (!GameStateManager.Instance.noCoin_Ac41 && !MainMenuManager.Instance.list_state[41])
		{
			UnlockAchievement(41, GetLocalizedTitle("Je ne veux pas travailller", "Je ne veux pas travailller", "Je ne veux pas travailller", "Je ne veux pas travailller", "Je ne veux pas travailller", "Je ne veux pas travailller", "Je ne veux pas travailler"), "ACHIEVEMENT_ID_41", false);
		}
		// Achievement 42 needs all three skill levels at exactly 5 and money of exactly 2222.
		// Achievement 43 needs all three at exactly 7.
		if (PlayerSkillManager.instance.activeSkillLevel == 5 && PlayerSkillManager.instance.friendSkillLevel == 5 && PlayerSkillManager.instance.familySkillLevel == 5 && PlayerStateManager.Instance.money == 2222 && !MainMenuManager.Instance.list_state[42])
		{
			UnlockAchievement(42, GetLocalizedTitle("칠리 콘 카르네", "Chilli con carne", "チリコンカルネ", "辣牛肉酱", "辣牛肉醬", "Carne com chilli", "Chili con carne"), "ACHIEVEMENT_ID_42", false);
		}
		if (PlayerSkillManager.instance.activeSkillLevel == 7 && PlayerSkillManager.instance.friendSkillLevel == 7 && PlayerSkillManager.instance.familySkillLevel == 7 && !MainMenuManager.Instance.list_state[43])
		{
			UnlockAchievement(43, GetLocalizedTitle("인생의 정복자", "Conqueror of life ", "人生の征服者", "人生的主宰", "人生的主宰", "Conquistador da vida", "Conquistador de la vida"), "ACHIEVEMENT_ID_43", false);
		}
		GameStateManager.Instance.clearCount++;
		AddAchievementProgress(0, 1, GetLocalizedTitle("다른 취미를 배워볼까?", "Should I start a new hobby?", "他の趣味を学んでみる? ", "试着培养别的爱好？", "試著培養別的愛好？", "Eu devo adquirir um novo hobby?", "¿Debería empezar una nueva afición?"), "ACHIEVEMENT_ID_0", true);
		AddAchievementProgress(1, 2, GetLocalizedTitle("남자라면!", "If you are a man!", "男だったら!", "男子汉嘛！", "男子漢嘛！", "Se você for homem!", "¡Sé un hombre!"), "ACHIEVEMENT_ID_1", true);
		AddAchievementProgress(2, 5, GetLocalizedTitle("새로운 인연", "New acquaintances", "新しい縁", "新缘分", "新緣分", "Novos conhecidos", "Nuevas relaciones"), "ACHIEVEMENT_ID_2", true);
		AddAchievementProgress(3, 10, GetLocalizedTitle("이성친구 하나쯤 괜찮아", "It’s not so bad having a girlfriend", "異性の友達１人ぐらい大丈夫だって", "好歹有一个异性朋友吧 ", "好歹有一個異性朋友吧", "Não té tão ruim ter uma namorada", "Tener una novia no está tan mal"), "ACHIEVEMENT_ID_3", true);
		AddAchievementProgress(4, 20, GetLocalizedTitle("나쁜친구", "Bad friend", "悪い友達", "狐朋狗友", "狐朋狗友", "Mau amigo", "Malas amistades"), "ACHIEVEMENT_ID_4", true);
		AddAchievementProgress(5, 50, GetLocalizedTitle("인생은 수레바퀴", "Life is a wagon wheel", "人生は車輪のよう", "人生是车轮", "人生是車輪", "A vida é uma roda de vagão", "La vida es una noria"), "ACHIEVEMENT_ID_5", true);
		AddAchievementProgress(6, 100, GetLocalizedTitle("해탈의 경지", "Reaching nirvana", "解脱の境地", "解脱的境界", "解脫的境界", "Alcançando o nirvana", "Alcanzando el nirvana"), "ACHIEVEMENT_ID_6", true);
		AddAchievementProgress(7, 200, GetLocalizedTitle("Life is a Game", "Life is a Game", "Life is a Game", "Life is a Game", "Life is a Game", "A Vida é um Jogo", "La vida es un juego"), "ACHIEVEMENT_ID_7", true);
	}

	/// <summary>
	/// Called from each wife-death case, so five such deaths reach the goal of 5. No jewel is
	/// given.
	/// </summary>
	private void AddLonelinessProgress()
	{
		AddAchievementProgress(45, 5, GetLocalizedTitle("홀로 남는 슬픔", "The sadness of being left behind", "一人残る悲しさ", "独自剩下的悲伤", "獨自剩下的悲傷", "A tristeza de ser deixado para trás", "El pesar de ser abandonado"), "ACHIEVEMENT_ID_45", false);
	}

	/// <summary>
	/// Progress stops once the achievement is unlocked. Otherwise list_data goes up by one and
	/// unlocks at the goal. With goal 2, the first call leaves the count at 1, and the second
	/// reaches 2 and unlocks. After unlocking, list_state blocks any further calls.
	/// </summary>
	private void AddAchievementProgress(int index, int goal, string title, string achievementId, bool rewardJewel)
	{
		if (MainMenuManager.Instance.list_state[index])
		{
			return;
		}
		MainMenuManager.Instance.list_data[index]++;
		if (MainMenuManager.Instance.list_data[index] >= goal)
		{
			UnlockAchievement(index, title, achievementId, rewardJewel);
		}
	}

	/// <summary>
	/// Sets the progress to its end value, marks the achievement unlocked, shows the title popup,
	/// optionally adds one jewel, and reports 100 percent. There is no check for an existing unlock
	/// here; each caller checks list_state first.
	/// </summary>
	private void UnlockAchievement(int index, string title, string achievementId, bool rewardJewel)
	{
		MainMenuManager.Instance.list_data[index] = MainMenuManager.Instance.list_data_end[index];
		MainMenuManager.Instance.list_state[index] = true;
		PopUpManager.Instance.PopUpCreate(title);
		if (rewardJewel)
		{
			MainMenuManager.Instance.jewelryCount++;
		}
		Social.ReportProgress(achievementId, 100.0, null);
	}

	/// <summary>
	/// Language codes 1 through 6 select English, Japanese, Simplified Chinese, Traditional
	/// Chinese, Portuguese and Spanish. Code 0 and any other value fall back to Korean.
	/// </summary>
	private static string GetLocalizedTitle(string korean, string english, string japanese, string simplifiedChinese, string traditionalChinese, string portuguese, string spanish)
	{
		switch (MainButtonManager.Instance.veldeza_language)
		{
		case 1:
			return english;
		case 2:
			return japanese;
		case 3:
			return simplifiedChinese;
		case 4:
			return traditionalChinese;
		case 5:
			return portuguese;
		case 6:
			return spanish;
		default:
			return korean;
		}
	}
}
