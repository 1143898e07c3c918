/*
 * Starts a car interaction on a target and records rewind snapshots that pair a rounded timestamp
 * with player and object state.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public partial class PlayerObjects : MonoBehaviour
{
    private void CarProcess(InteractionObject target)
    {
        parentsObject.CarCourutineStart(target);
        target.state = 1;
        PlayerInvisible();
        // Zeroes the map's horizontal speed while the car sequence runs.
        GameStateManager.Instance.entireMapSpeed.x = 0;
        target.transform.SetParent(GameUISectionRoot.instance.transform);
    }

    private void SaveData(InteractionObject tmpA)
    {
        // Rounds to one decimal, e.g. 3.46 becomes 34.6, then 35, then 3.5.
        RewindManager.Ins.EventTimeStack.Push(Mathf.Round(RewindManager.Ins.RewindTime * 10) / 10f);
        
        // Pushed right after its timestamp so both stacks stay paired by position.
        RewindManager.Ins.stack.Push(new RewindStateStruct(
            parentsObject.playerAppearance,
            tmpA.state,
            tmpA,
            PlayerStateManager.Instance.playerAgeState,
            PlayerStateManager.Instance.playerHappy,
            parentsObject.playerActiveState));
    }
}
