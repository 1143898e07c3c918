using System.Collections;
using UnityEngine;

public partial class PlayerObjects : MonoBehaviour
{
    // Rewind of an object the player met without an interaction of his own (gates, modules, plain choices).
    void RewindAction(InteractionObject target, RewindStateStruct rewindStateStruct)
    {
        if (rewindStateStruct.interaction == null)
        {
            return;
        }
        if (target.interactionID == 60000) // 임신
        {
            RewindLabelStringNoneinteractive(target, rewindStateStruct);
            RewindPragnentWife();
        }
        else
        {
            JustRewindAction(target, rewindStateStruct);
        }
    }

    void RewindGirlFriend(InteractionObject target, RewindStateStruct rewindStateStruct)
    {
        if (rewindStateStruct.objectState == (int)InteractionObject.STATE.SUCCESS)
        {
            RewindPragnentWife();
        }
        else
        {
            RewindManager.Ins.RewindLabel.text = string.Empty;
        }
    }

    // The funeral: its animation ends in DeadTileManager.SettingData (state 2), then the ending follows.
    // The wait runs on the player's body: hiding this look (PlayerInvisible) stops the look's own coroutines.
    IEnumerator PlayingEnd(InteractionObject target)
    {
        PlayerStateManager.Instance.isEnding = true;
        parentsObject.StartCoroutine(WaitFuneralEnd(target));
        PlayerInvisible();
        InterActiveObjectStateChange(target, (int)InteractionObject.STATE.SUCCESS, true);
        yield break;
    }

    IEnumerator WaitFuneralEnd(InteractionObject target)
    {
        DeadTileManager deadTileManager = target.GetComponentInParent<DeadTileManager>();
        while (target.state != 2)
        {
            yield return new WaitForSeconds(0.1f);
        }
        deadTileManager.CommonStart();
        deadTileManager.SetEnd();
    }

    void HeatFire()
    {
        if (adultFireSpr != null && adultFireSprJump != null)
        {
            StartCoroutine(HeatFireColor());
        }
    }

    IEnumerator HeatFireColor()
    {
        adultFireSpr.color = Color.red;
        adultFireSprJump.color = Color.red;
        yield return new WaitForSeconds(0.3f);
        adultFireSpr.color = Color.white;
        adultFireSprJump.color = Color.white;
    }
}
