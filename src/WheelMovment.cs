using UnityEngine;

public class WheelMovment : MonoBehaviour {
    public int speed = 0;
	
	// Update is called once per frame
	void Update () {
        float z = MapObject.instance.wheelSpeed;
        z *= 20;
        transform.Rotate(0f, 0f, -z);
    }
}
