using UnityEngine;

public class MiddleStatusController : MonoBehaviour
{
    public static MiddleStatusController instance;
    public GameObject[] statusObjects;

    void Awake()
    {
        instance = this;
    }

    // Shows only the status object of the given index.
    public void SetObject(int index)
    {
        for (int i = 0; i < statusObjects.Length; i++)
        {
            statusObjects[i].SetActive(i == index);
        }
    }
}
