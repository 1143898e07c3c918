/*
 * Queues popup messages and spawns a popup only for the first one. Later messages wait in
 * list_str, and each popup removes the head entry and spawns the next popup when it is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class PopUpManager : MonoBehaviour
{
    private static PopUpManager s_instance;

    public GameObject popup_Ui;

    public Transform target;

    public List<string> list_str = new List<string>();

    public static PopUpManager Instance
    {
        get
        {
            // Looks up the scene object lazily and caches it; stays null if none exists.
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(PopUpManager)) as PopUpManager;
            }

            return s_instance;
        }
    }

    void Start()
    {
        
    }


    void Update()
    {
    }

    public void PopUpCreate(string str)
    {
        if(list_str.Count == 0)
        {
            list_str.Add(str);

            GameObject tmpObj = Instantiate(popup_Ui, target.position, Quaternion.identity);
            tmpObj.transform.SetParent(this.gameObject.transform);

            tmpObj.transform.localScale = new Vector3(1, 1, 1);
            

        }
        else
        {
            list_str.Add(str);

        }
    }
}
