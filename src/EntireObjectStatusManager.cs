using UnityEngine;

public class EntireObjectStatusManager : MonoBehaviour
{
    // Compared with InteractionObject.state, an int, so these are int constants.
    public static class TurnOffEnum
    {
        public const int Fire = 0;
    }
}
