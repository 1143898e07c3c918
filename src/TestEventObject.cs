/*
 * Holds a coroutine that endlessly spawns copies of testObject under UI_ROOT every 3.5 seconds,
 * placing each one at local position (760, -65) with unit scale.
 */
using System.Collections;
using UnityEngine;

public class TestEventObject : MonoBehaviour
{
    public GameObject testObject;
    public GameObject UI_ROOT;
    void Start()
    {

    }
    IEnumerator CreateTestObject()
    {
        while (true)
        {
            GameObject newTestObeject = Instantiate(testObject);
            newTestObeject.transform.SetParent(UI_ROOT.transform);
            newTestObeject.transform.localPosition = new Vector2(760, -65);
            newTestObeject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            yield return new WaitForSeconds(3.5f);
        }
    }

}
