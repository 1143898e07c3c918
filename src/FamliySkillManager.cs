/*
 * Spawns a family skill prefab as a child of this object and plays the calling sound. A static
 * instance, set in Start, gives other scripts access to the manager.
 */
using UnityEngine;

public class FamliySkillManager : MonoBehaviour {
    public static FamliySkillManager instance;
    public GameObject playerObject;
    public GameObject[] famliySkils;


    // Use this for initialization
    void Start () {
        // Set in Start rather than Awake, so a caller that runs before this component's Start
        // finds no instance.
        instance = this;
	}

 

    public void OccurCallEffect(int type)
    {

            // type indexes famliySkils directly. A value outside the array throws here, before the
            // sound plays.
            GameObject skillObject = Instantiate(famliySkils[type]);
            skillObject.transform.SetParent(this.transform);
            skillObject.transform.localScale = new Vector2(1, 1);
            skillObject.transform.localPosition = new Vector2(0, 0);
        SoundManager.PlaySound("03_sfx_Calling");
        
    }
}
