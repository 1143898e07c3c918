using UnityEngine;

public class Title_Ctl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SetTitle()
    {
        if(MainMenuManager.Instance.list_state[7])
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
}
