/*
 * Decides whether to show the consent window after the main menu signals. Init subscribes a
 * handler to MainMenuManager's mainDelegate, and each call of the handler starts a coroutine that
 * waits three seconds. While the player has already agreed, the coroutine waits another three
 * seconds and checks again. Once the flag is false, it reads the device region; for a listed
 * region code it shows the window and marks it shown on ServerDataWithLogin. The loop ends after
 * that single check, whatever the region.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GDPRManager : Manager
{
    public GDPRCtl gDPRCtl;
    public override void Init()
    {
        // Uses +=, so every Init call adds another subscription, and each menu signal then starts
        // one coroutine per subscription.
        MainMenuManager.Instance.mainDelegate += CallCorutine;
    }

    void CallCorutine()
    {
        StartCoroutine(WaitSecond(3f));
    }

    IEnumerator WaitSecond(float time)
    {
        yield return new WaitForSeconds(time);
        while (true)
        {
            if (MainButtonManager.Instance.isGPGRAgree == false)
            {
                bool isGPRF = false;
                // A null region is treated like an unlisted one, and no window is shown.
                string _regionCode = PreciseLocale.GetRegion();
                if (_regionCode != null)
                {
                    switch (_regionCode)
                    {
                        // The match is exact and case-sensitive, so only these uppercase
                        // two-letter codes show the window. The list includes GB alongside the EU
                        // members.
                        case "GR":
                        case "NL":
                        case "DK":
                        case "DE":
                        case "LV":
                        case "RO":
                        case "LU":
                        case "LT":
                        case "MT":
                        case "BE":
                        case "BG":
                        case "SE":
                        case "ES":
                        case "SK":
                        case "SI":
                        case "IE":
                        case "EE":
                        case "GB":
                        case "AT":
                        case "IT":
                        case "CZ":
                        case "HR":
                        case "CY":
                        case "PT":
                        case "PL":
                        case "FR":
                        case "FI":
                        case "HU":
                            {
                                isGPRF = true;
                                break;
                            }
                        default:
                            {
                                isGPRF = false;
                                break;
                            }
                    }
                }
                else
                {
                    isGPRF = false;
                }

                if (isGPRF == true)
                {
                    gDPRCtl.ShowWindow();
                    ServerDataWithLogin.instance.isGDPRShow = true;
                }
                // Leaves the loop after one decision, so each coroutine run offers the window at
                // most once.
                break;
            }
            else
            {
                yield return new WaitForSeconds(time);
            }
        }
    }
}
