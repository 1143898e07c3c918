/*
 * Publishes this component in a static field at Start. A later instance overwrites it.
 */
using UnityEngine;

public class GameUISectionRoot : MonoBehaviour
{
    public static GameUISectionRoot instance;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
