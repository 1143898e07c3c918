/*
 * Handles clicks on the menu buttons, which are told apart by object name. It also clears
 * Character.check 0.3 seconds after it is set.
 */
using UnityEngine;
using Facebook.Unity;

public class ButtonManager : MonoBehaviour {
	
    float times = 0.0f;
    int buttonID;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Only the object named Menu_Choice runs this timer. It looks up CharacterManager by name
        // every frame, so that object must exist in the scene.
        if (GameObject.Find("CharacterManager").GetComponent<Character>().check && this.transform.name == "Menu_Choice")
        {
            times += Time.deltaTime;
            if (times > 0.3f)
            {
                GameObject.Find("CharacterManager").GetComponent<Character>().check = false;
                times = 0.0f;
            }
        }
    }

    void OnPress(bool _btn)
    {
    }

    public void BtnButton()
    {
        if(this.transform.name =="Menu_Jump")
        {
            
        }

        else if(this.transform.name == "Menu_Choice")
        {

        }
        else if (this.transform.name == "Menu_Pause")
        {
            // Only Menu_Pause does anything. Application.Quit has no effect in the editor, which
            // leaves only the log line.
            Application.Quit();
            Debug.Log("Quit!!");
        }
    }
}
