using UnityEngine;
public class EventActiveTrigger : MonoBehaviour
{
    public int myEventNumber;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
