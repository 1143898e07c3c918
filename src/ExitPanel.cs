using UnityEngine;


using UnityEngine.UI;



public class ExitPanel : MonoBehaviour
{

    void Start()
    {
        Debug.Log("Ssibak");
    }

    // Update is called once per frame
    void Update()
    {

    }

}
