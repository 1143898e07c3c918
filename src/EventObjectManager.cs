/*
 * Shows exactly one of the event objects in tmpA, the one chosen by state, and for choice-type
 * managers copies isChoiceActive onto the child ChoiceEffect every frame.
 */
using UnityEngine;

public class EventObjectManager : MonoBehaviour
{
    public GameObject[] tmpA;

    ChoiceEffect choice;

    public int state;
    public Vector2 position;
    public int eventObjectType;
    public int eventID;

    public bool isChoiceActive;

    // Start is called before the first frame update
    void Start()
    {
        if (eventObjectType == 0) //Choice
        {
            choice = GetComponentInChildren<ChoiceEffect>();
            isChoiceActive = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        ShowObjects(state);
        if (eventObjectType == 0)
        {
            if (isChoiceActive)
            {
                choice.isChoiceEffect = true;
            }
            else
            {
                choice.isChoiceEffect = false;
            }
        }
    }

    void ShowObjects(int a)
    {
        // Others are reset only when the target is not yet active, so a switch happens once per
        // new state; state must be a valid index into tmpA.
        if (tmpA[a].GetComponent<EventObject>().isObjectActive == false)
        {
            for (int i = 0; i < tmpA.Length; i++)
            {
                tmpA[i].GetComponent<EventObject>().isObjectActive = false;
            }

            tmpA[a].GetComponent<EventObject>().isObjectActive = true;
        }
    }
}
