/*
 * Mirrors its own active state onto every object in objs, showing them on enable and hiding them
 * on disable.
 */
using UnityEngine;

public class EvneniaObjCtl : MonoBehaviour
{
    public GameObject[] objs;

    void OnEnable()
    {
        foreach (var item in objs)
        {
            item.SetActive(true);
        }
    }

    void OnDisable()
    {
        foreach (var item in objs)
        {
            item.SetActive(false);
        }
    }
}
