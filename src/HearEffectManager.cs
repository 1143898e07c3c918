/*
 * Spawns heart effects near a target point under PlayerObjectManager.ins. Both methods move the
 * point 0.45 left and 0.1 up, place the copy there, and then parent it with unit scale. The static
 * ins is set in Start, so callers must run after this component has started.
 */
using UnityEngine;

public class HearEffectManager : MonoBehaviour
{
    public static HearEffectManager ins;
    public GameObject targetObject;
    public GameObject loveTargetObject;
    public GameObject loveTargetObject_1;
    public GameObject UI_ROOT;
    // Use this for initialization
    void Start () {
        ins = this;
    }

    public void OccerEffect(Vector2 targetPosition)
    {
        GameObject obj = Instantiate(targetObject);
        targetPosition.x = targetPosition.x - 0.45f;
        targetPosition.y = targetPosition.y + 0.1f;
        obj.transform.position = new Vector2(targetPosition.x, targetPosition.y);

        obj.transform.SetParent(PlayerObjectManager.ins.transform);
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void OccerEffectLove(Vector2 targetPosition,Transform tr,int i)
    {
        GameObject obj = null;
        // An i of 0 selects loveTargetObject; any other value selects loveTargetObject_1.
        if (i == 0)
        {
            obj = Instantiate(loveTargetObject);

        }
        else {
            obj = Instantiate(loveTargetObject_1);

        }
        targetPosition.x = targetPosition.x - 0.45f;
        targetPosition.y = targetPosition.y + 0.1f;
        obj.transform.position = new Vector2(targetPosition.x, targetPosition.y);

        obj.transform.SetParent(PlayerObjectManager.ins.transform);
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
