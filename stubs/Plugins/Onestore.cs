// Stand-in for the ONE store IAP sample UI (Onestore_IapUi): which store the build is for, and a login that is only logged.
using UnityEngine;

public class Onestore_IapUi : MonoBehaviour
{
    public static Onestore_IapUi instance;

    // "ONESTORE" for a ONE store build; this build is for Google Play.
    public string STORETYPE = "GOOGLE";

    void Awake()
    {
        instance = this;
    }

    public void login()
    {
        Debug.Log("ONE store: login");
    }
}
