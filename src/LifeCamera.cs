/*
 * Camera behaviour whose Start and LateUpdate both do nothing.
 */
using UnityEngine;

public class LifeCamera : MonoBehaviour {	
	void Start () {

	}
	void LateUpdate () {	
	
	}
}
