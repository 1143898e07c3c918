/*
 * Destroys its object three seconds after Start and activates one to three of its first children
 * at random, so it needs at least three children.
 */
using UnityEngine;

public class Bully_Icon_Destroy : MonoBehaviour
{
    void Start()
    {
        Destroy(gameObject, 3.0f);
        int randomCount = Random.Range(0, 3);

        for (int i = 0; i < randomCount + 1; i++)
        {
            gameObject.transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    void Update()
    {
        
    }
}
