/*
 * Logs a fixed message to the console whenever a 2D physics collision begins on this object.
 */
using UnityEngine;

public class TileEntireCounter : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void OnCollisionEnter2D(Collision2D collision)
	{
		Debug.Log("Hello world");
	}
}
