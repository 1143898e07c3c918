using UnityEngine;

public class RebindDestroy : MonoBehaviour
{
    public Transform myParentsPosRebind;
    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (myParentsPosRebind.localPosition.x >= 320)
        {
            Destroy(gameObject);
            Debug.Log("Rebind Destory");
        }
    }
}
