/*
 * Gives the ball a one-time 2D impulse whose direction depends on the player's height, and removes
 * it two seconds later.
 */
using UnityEngine;

public class SoccerSkill : MonoBehaviour {
    // Use this for initialization
    void Start () {
		Vector3 temPosition = PlayerObjectManager.ins.transform.localPosition;
		// A player at local y ≤ -79 throws up and right (6, 7); above 0 throws down and right (3,
		// -3). Anything in between, for example y = -50, gets (5, 3).
		if (temPosition.y <= -79f ) {
			this.transform.GetComponent<Rigidbody2D>().AddForce(new Vector2(6, 7),ForceMode2D.Impulse);
		} else if(PlayerObjectManager.ins.transform.localPosition.y > 0)
		{
			this.transform.GetComponent<Rigidbody2D>().AddForce(new Vector2(3, -3),ForceMode2D.Impulse);
		} else{
			this.transform.GetComponent<Rigidbody2D>().AddForce(new Vector2(5, 3),ForceMode2D.Impulse);
		}
		// Destruction is scheduled whichever branch ran.
		Destroy (this.gameObject, 2f);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
