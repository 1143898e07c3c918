/*
 * Carries no behavior; Start and Update have empty bodies.
 */
using UnityEngine;

public class PoliceColorObject : MonoBehaviour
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
