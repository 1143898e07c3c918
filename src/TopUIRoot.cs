/*
 * Publishes itself as the static instance in Start and holds an inspector-assigned Material.
 */
using UnityEngine;

public class TopUIRoot : MonoBehaviour
{
    public static TopUIRoot instance;
    public Material mat;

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
