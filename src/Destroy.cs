using UnityEngine;

public class Destroy : MonoBehaviour {
    public Transform myParentsPos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (myParentsPos.localPosition.x <= -480)
        { Destroy(gameObject); }

    }
}
