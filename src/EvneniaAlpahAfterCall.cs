/*
 * AfterCall activates every object in objs, for example at the end of an animation.
 */
using UnityEngine;

public class EvneniaAlpahAfterCall : MonoBehaviour
{
    public GameObject[] objs;
    void Start()
    {

    }

    public void AfterCall()
    {
        foreach (var item in objs)
        {
            item.SetActive(true);
        }
    }
}
