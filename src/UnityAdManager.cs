/*
 * Shows a rewarded video ad and applies its rewards when the ad reports back. Start stores this
 * instance in a static field and initializes the ads service; ShowRewardedAd plays the ad only if
 * one is ready and routes the result to HandleShowResult. At game end, a finished ad adds the
 * pending gems, and then, whatever the result, the data is saved and the closing curtain plays.
 * Otherwise a finished ad advances three ad-watch counters that unlock achievements at 10, 30 and
 * 50 views, may unlock a shop item, grants a tiered gem reward in the video panel, and saves.
 */
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;
using System;
using UnityEngine.SocialPlatforms;

public class UnityAdManager : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it is still null for any caller that runs before this object's Start.
    /// </summary>
    public static UnityAdManager ins;

    /// <summary>
    /// The Android id goes to Initialize, and the rewarded placement id is used both for the
    /// readiness check and for Show.
    /// </summary>
    public string android_game_id = "ANDROID_GAME_ID";
    public string ios_game_id = "IOS_GAME_ID";
    public string rewarded_video_id = "rewardedVideo";

    // Use this for initialization
    void Start()
    {
        ins = this;
        UnityAdInitialize();
    }

    public void UnityAdInit()
    {
    }

    public bool AdIsReady()
    {
        // Lets callers check the rewarded placement before offering the ad; ShowRewardedAd applies
        // the same test.
        return Advertisement.IsReady(rewarded_video_id);
    }


    public void UnityAdInitialize()
    {
        // The second argument to Advertisement.Initialize is the test-mode flag, so false asks for
        // live ads.
        Advertisement.Initialize(android_game_id, false);
    }





    public void ShowRewardedAd()
    {
        // When no ad is loaded, nothing is shown and HandleShowResult is never called, so no
        // reward state changes.
        if (Advertisement.IsReady(rewarded_video_id))
        {
            // The result callback runs once the ad closes and receives Finished, Skipped or
            // Failed.
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show(rewarded_video_id, options);
        }
        else
            Debug.Log("EVNENIA :: None Loaded " + "Unity Admob!!");
    }

    private void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {

        // The game-end path returns early, so none of the counters, achievements or shop unlocks
        // below apply to ads watched there.
        if(NewVariableManager.instance.isGameEnd)
        {
            if (result == UnityEngine.Advertisements.ShowResult.Finished)
            {
                // Only a fully watched ad adds the pending tmpJewerly amount; a skipped or failed
                // ad still saves and closes the game.
                MainMenuManager.Instance.Jewelry += NewVariableManager.instance.tmpJewerly;
            }
            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
            StartCoroutine(RewindManager.Ins.PlayingEndWithCurtain());
            // The time scale goes back to 1, so scaled updates and waits run at normal speed
            // again.
            Time.timeScale = 1.0f;
            RewindManager.Ins.curtain.SetActive(true);
            return;
        }



        if (result == UnityEngine.Advertisements.ShowResult.Finished)
        {


            // Entries 31, 32 and 33 of list_data count watched ads for the 10-, 30- and 50-view
            // achievements, and all three advance together on every finished ad.
            MainMenuManager.Instance.list_data[31]++;
            MainMenuManager.Instance.list_data[32]++;
            MainMenuManager.Instance.list_data[33]++;
            // Each achievement fires once: its list_state flag is set here, and its count is
            // pinned to the list_data_end value. Example: on the tenth finished ad list_data[31]
            // becomes 10 while the flag is still false, so the popup shows, jewelryCount goes up
            // by one, and the achievement is reported as complete.
            if (MainMenuManager.Instance.list_state[31] == false && MainMenuManager.Instance.list_data[31] >= 10)
            {
                MainMenuManager.Instance.list_data[31] = MainMenuManager.Instance.list_data_end[31];
                MainMenuManager.Instance.list_state[31] = true;
                string tmpMessage = string.Empty;
                // veldeza_language picks the popup text: 0 Korean, 1 English, 2 Japanese, 3 Simplified
                // Chinese, 4 Traditional Chinese, 5 Portuguese, 6 Spanish, and any other value
                // falls back to Korean.
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        tmpMessage = "TV 틀어 주세요...";
                        break;
                    case 1:
                        tmpMessage = "Turn on the TV please...";
                        break;
                    case 2:
                        tmpMessage = "テレビをつけてください…";
                        break;
                    case 3:
                        tmpMessage = "请打开电视…";
                        break;
                    case 4:
                        tmpMessage = "請打開電視…";
                        break;
                    case 5:
                        tmpMessage = "Ligue a TV por favor...";
                        break;
                    case 6:
                        tmpMessage = "Enciende la tele";
                        break;
                    default:
                        tmpMessage = "TV 틀어 주세요...";
                        break;
                }
                PopUpManager.Instance.PopUpCreate(tmpMessage);
                MainMenuManager.Instance.jewelryCount++;
                // A progress of 100.0 marks the achievement complete; the null callback means the
                // outcome of the report is not checked.
                Social.ReportProgress("ACHIEVEMENT_ID_ADS_10", 100.0, null);
            }
            // Same one-time pattern as above, for the 30-view achievement and its popup.
            if (MainMenuManager.Instance.list_state[32] == false && MainMenuManager.Instance.list_data[32] >= 30)
            {
                MainMenuManager.Instance.list_data[32] = MainMenuManager.Instance.list_data_end[32];
                MainMenuManager.Instance.list_state[32] = true;
                string tmpMessage = string.Empty;
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        tmpMessage = "조금만 더...";
                        break;
                    case 1:
                        tmpMessage = "Just a little more...";
                        break;
                    case 2:
                        tmpMessage = "もう少しだけ…";
                        break;
                    case 3:
                        tmpMessage = "再多来一点…";
                        break;
                    case 4:
                        tmpMessage = "再多來一點…";
                        break;
                    case 5:
                        tmpMessage = "Só um pouco mais...";
                        break;
                    case 6:
                        tmpMessage = "Un poquito más";
                        break;
                    default:
                        tmpMessage = "조금만 더...";
                        break;
                }
                PopUpManager.Instance.PopUpCreate(tmpMessage);
                MainMenuManager.Instance.jewelryCount++;
                Social.ReportProgress("ACHIEVEMENT_ID_ADS_30", 100.0, null);
            }
            // Same one-time pattern, for the 50-view achievement.
            if (MainMenuManager.Instance.list_state[33] == false && MainMenuManager.Instance.list_data[33] >= 50)
            {
                MainMenuManager.Instance.list_data[33] = MainMenuManager.Instance.list_data_end[33];
                MainMenuManager.Instance.list_state[33] = true;
                string tmpMessage = string.Empty;
                switch (MainButtonManager.Instance.veldeza_language)
                {
                    case 0:
                        tmpMessage = "광고 마스터";
                        break;
                    case 1:
                        tmpMessage = "Ad master";
                        break;
                    case 2:
                        tmpMessage = "広告マスター";
                        break;
                    case 3:
                        tmpMessage = "广告大师";
                        break;
                    case 4:
                        tmpMessage = "廣告大師";
                        break;
                    case 5:
                        tmpMessage = "Mestre dos Ad";
                        break;
                    case 6:
                        tmpMessage = "Publicista experto";
                        break;
                    default:
                        tmpMessage = "광고 마스터";
                        break;
                }
                PopUpManager.Instance.PopUpCreate(tmpMessage);
                MainMenuManager.Instance.jewelryCount++;
                Social.ReportProgress("ACHIEVEMENT_ID_ADS_50", 100.0, null);
            }
            
            		// When the first child of the selected shop entry shows sprite 10 of spr_list,
            		// a finished ad unlocks shop item 10 by setting both of its buy-state flags,
            		// then refreshes the shop display. shop_list_sellect must have a first child
            		// that carries a UI2DSprite.
            		if(MainButtonManager.Instance.shop_list_sellect != null && MainButtonManager.Instance.shop_list_sellect.transform.GetChild(0).GetComponent<UI2DSprite>().sprite2D == MainMenuManager.Instance.spr_list[10])
            		{
			        MainMenuManager.Instance.buy_State_1[10] = true;
			        MainMenuManager.Instance.buy_State_2[10] = true;
			        MainButtonManager.Instance.Shop_Onoff_Check();
			        MainButtonManager.Instance.movie_end = false;
            		}

            // The video panel is found by sibling position, as child 2 of this manager's parent.
            // The rewards below apply only while that panel is active, and the panel is closed
            // afterwards.
            if (MainMenuManager.Instance.gameObject.transform.parent.GetChild(2).gameObject.activeSelf)
            {
                // Records the time of this view as whole seconds elapsed since a fixed reference
                // moment.
                DateTime dt1 = System.DateTime.Now.ToLocalTime();
                DateTime dt2 = dt1;
                DateTime s1 = new DateTime(2018, 1, 1, 0, 0, 0, 0);
                TimeSpan ts = dt2 - s1.ToLocalTime();
                MainButtonManager.Instance.lastADView = (int)ts.TotalSeconds;
                MainMenuManager.Instance.gameObject.transform.parent.GetChild(2).gameObject.SetActive(false);

                MainMenuManager.Instance.movie_State = true;
                // Resets the slider found at child path 1, 0, 0 under the same parent to zero, so
                // this step depends on the order of the scene hierarchy.
                MainMenuManager.Instance.gameObject.transform.parent.GetChild(1).GetChild(0).GetChild(0).GetComponent<UISlider>().value = 0;
                // At most nine videos are rewarded. movie_count indexes the on and off icons
                // before it is incremented, so both lists need nine entries, and the new count
                // picks the gem amount. Example: with movie_count 3, icon 3 is switched off, the
                // count becomes 4 and 5 gems are added. Over nine views the rewards total
                // 4+4+5+5+6+6+6+7+8 = 51.
                if (MainButtonManager.Instance.movie_count < 9)
                {
                    MainMenuManager.Instance.movie_list_on[MainButtonManager.Instance.movie_count].SetActive(false);
                    MainMenuManager.Instance.movie_list_off[MainButtonManager.Instance.movie_count].SetActive(true);
                    MainButtonManager.Instance.movie_count++;
                    if (MainButtonManager.Instance.movie_count == 1)
                    {
                        MainMenuManager.Instance.Jewelry += 4;
                    }
                    else if (MainButtonManager.Instance.movie_count == 2)
                    {
                        MainMenuManager.Instance.Jewelry += 4;
                    }
                    else if (MainButtonManager.Instance.movie_count == 3)
                    {
                        MainMenuManager.Instance.Jewelry += 5;
                    }
                    else if (MainButtonManager.Instance.movie_count == 4)
                    {
                        MainMenuManager.Instance.Jewelry += 5;
                    }
                    else if (MainButtonManager.Instance.movie_count == 5)
                    {
                        MainMenuManager.Instance.Jewelry += 6;
                    }
                    else if (MainButtonManager.Instance.movie_count == 6)
                    {
                        MainMenuManager.Instance.Jewelry += 6;
                    }
                    else if (MainButtonManager.Instance.movie_count == 7)
                    {
                        MainMenuManager.Instance.Jewelry += 6;
                    }
                    else if (MainButtonManager.Instance.movie_count == 8)
                    {
                        MainMenuManager.Instance.Jewelry += 7;
                    }
                    else if (MainButtonManager.Instance.movie_count == 9)
                    {
                        MainMenuManager.Instance.Jewelry += 8;
                    }
                    
                }
                MainButtonManager.Instance.movie_end = false;
            }
            // Saves after every finished ad, so counters, flags and gems are stored together.
            EVNENIADataManager.instance.SaveVELDEZADataToLocal();
        }
        else if (result == UnityEngine.Advertisements.ShowResult.Skipped)
        {
            Debug.Log("The ad was skipped before reaching the end.");
        }
        else if (result == UnityEngine.Advertisements.ShowResult.Failed)
        {
            Debug.Log("The ad failed to be shown.");
        }
    }
}
