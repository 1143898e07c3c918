using UnityEngine;

public class CarStoreManager : MonoBehaviour {
    public InteractionObject[] carObjects;
    public InteractionObject modelObject;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void SetActiveCarStore() {
        modelObject.state = 1;

        for (int i = 0; i < carObjects.Length; i++) {
            if (carObjects[i].isChoiceActive == true) {
                carObjects[i].isChoiceActive = false;
            }
        }
    }
}
