/*
 * Controls one popup instance. It shows the head of PopUpManager's message list once its sprite
 * animation has stopped, and destroys itself after three seconds. On destruction it dequeues that
 * message and spawns the next popup if any remain.
 */
using UnityEngine;




public class PopUpUiCtl : MonoBehaviour
{
    private static PopUpUiCtl s_instance;
    private bool state;
    private bool quitting;

    public static PopUpUiCtl Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(PopUpUiCtl)) as PopUpUiCtl;
            }

            return s_instance;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        Destroy(this.gameObject, 3);
    }

    // Update is called once per frame
    void Update()
    {
        // state makes the label assignment run once; entry 0 is still this popup's message until
        // OnDestroy removes it.
        if(!this.gameObject.GetComponent<UI2DSpriteAnimation>().enabled && !state)
        {
            this.gameObject.transform.GetChild(0).GetComponent<UILabel>().text = PopUpManager.Instance.list_str[0];
            state = true;
        }
    }

    void OnApplicationQuit()
    {
        quitting = true;
    }

    void OnDestroy()
    {
        if (PopUpManager.Instance == null)
        {
            return;
        }

        PopUpManager.Instance.list_str.RemoveAt(0);

        // Skipping during quit or scene unload avoids creating objects while the scene is torn
        // down.
        if (PopUpManager.Instance.list_str.Count != 0 && !quitting && this.gameObject.scene.isLoaded)
        {
            GameObject tmpObj = Instantiate(PopUpManager.Instance.popup_Ui, PopUpManager.Instance.target.position, Quaternion.identity);
            tmpObj.transform.SetParent(PopUpManager.Instance.gameObject.transform);

            tmpObj.transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
