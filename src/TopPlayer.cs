using UnityEngine;

public class TopPlayer : MonoBehaviour
{
    public static TopPlayer instance;
    public GameObject IndoorFire;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        SetOnFire(false);
    }

    public void SetOnFire(bool value)
    {
    }


}
