/*
 * Exposes one scene instance through a lazy Instance property. FindObjectOfType runs only while
 * the cached reference is null, and it returns null when no instance exists.
 */
using UnityEngine;

public class Bully_Item : MonoBehaviour
{

    private static Bully_Item s_instance;
    public static Bully_Item Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = FindObjectOfType(typeof(Bully_Item)) as Bully_Item;
            }

            return s_instance;
        }
    }

    public GameObject bully_icon;

}
