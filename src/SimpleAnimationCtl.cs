/*
 * Has empty Start and Update methods, so it does nothing at runtime.
 */
using UnityEngine;

public class SimpleAnimationCtl : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
