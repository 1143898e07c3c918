using UnityEngine;

public class TileInteractiveObjectController : MonoBehaviour {
    public InteractionObject[] objects;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetOthersInteractiveObjectFalse() {
        for(int i = 0; i < objects.Length; i++) {
            objects[i].isChoiceActive = false;
        }

    }
}
