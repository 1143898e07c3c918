/*
 * Spawns random hobby prefabs into the EVNENIAPosition child slots and turns their choosability on or
 * off. The slot count passed to GameStateManager depends on MainMenuManager.list_state[0].
 */
using UnityEngine;

public class ChoiceHobbyManager : MonoBehaviour
{
    public GameObject[] choiceHobbyObject;
    EVNENIAPosition[] choiceHobbyObjectPosition;
    public static ChoiceHobbyManager instance;
    void Start()
    {
        instance = this;
        // Slot order here gives the position for each spawned object.
        choiceHobbyObjectPosition = GetComponentsInChildren<EVNENIAPosition>();
        if (!MainMenuManager.Instance.list_state[0])
        {
            // Passes one less than the slot count; the other branch passes the full count. Each
            // returned value indexes choiceHobbyObject, and each position i indexes a slot.
            int[] obj_num = GameStateManager.Instance.GetRandomInt(choiceHobbyObjectPosition.Length - 1, 0, choiceHobbyObjectPosition.Length - 1);
            for (int i = 0; i < obj_num.Length; i++)
            {
                GameObject tmp = Instantiate(choiceHobbyObject[obj_num[i]]);
                tmp.transform.SetParent(choiceHobbyObjectPosition[i].transform);
                tmp.transform.localPosition = choiceHobbyObjectPosition[i].transform.localPosition;
                tmp.transform.localScale = new Vector2(1f, 1f);
            }
        }
        else
        {
            int[] obj_num = GameStateManager.Instance.GetRandomInt(choiceHobbyObjectPosition.Length, 0, choiceHobbyObjectPosition.Length);
            for (int i = 0; i < obj_num.Length; i++)
            {
                GameObject tmp = Instantiate(choiceHobbyObject[obj_num[i]]);
                tmp.transform.SetParent(choiceHobbyObjectPosition[i].transform);
                tmp.transform.localPosition = choiceHobbyObjectPosition[i].transform.localPosition;
                tmp.transform.localScale = new Vector2(1f, 1f);
            }
        }
    }

    public void ChoiceHobby(int hobby)
    {
        // Records the choice, then makes the offered objects unchoosable. When list_state[0] is
        // false only the first three slots are touched, and each must hold an InteractionObject.
        PlayerStateManager.Instance.playerHobby = hobby;
        if (!MainMenuManager.Instance.list_state[0])
        {
            for (int i = 0; i < 3; i++)
            {
                choiceHobbyObjectPosition[i].GetComponentInChildren<InteractionObject>().isChoiceActive = false;
            }
        }
        else
        {
            for (int i = 0; i < choiceHobbyObjectPosition.Length; i++)
            {
                choiceHobbyObjectPosition[i].GetComponentInChildren<InteractionObject>().isChoiceActive = false;
            }
        }
    }
    /// <summary>
    /// Reverses ChoiceHobby, making the same slots choosable again.
    /// </summary>
    public void SetActiveObjects()
    {
        if (!MainMenuManager.Instance.list_state[0])
        {
            for (int i = 0; i < 3; i++)
            {
                choiceHobbyObjectPosition[i].GetComponentInChildren<InteractionObject>().isChoiceActive = true;
            }
        }
        else
        {
            for (int i = 0; i < choiceHobbyObjectPosition.Length; i++)
            {
                choiceHobbyObjectPosition[i].GetComponentInChildren<InteractionObject>().isChoiceActive = true;
            }
        }
    }
}
