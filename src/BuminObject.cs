/*
 * Adds no behavior: its Start and Update are both empty.
 */
using UnityEngine;

public class BuminObject : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
