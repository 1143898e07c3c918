/*
 * Spawns hobby skill effects as children of the player's PlayerObjects child, offset by a
 * caller-supplied amount, and exposes itself through a static instance set in Start.
 */
using UnityEngine;

public class HobbySkillManager : MonoBehaviour {
    public static HobbySkillManager instance;
	public GameObject[] activeSKillObjects;

    public GameObject playerObject;

    // Use this for initialization
    void Start () {
        instance = this;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.R))
		{
		}
	}

	/// <summary>
	/// skillType indexes activeSKillObjects. The new object is parented to the first PlayerObjects
	/// found under playerObject.
	/// </summary>
	public void OccurEffect(int skillType, Vector2 detailPosition)
	{
        GameObject skillObject = Instantiate(activeSKillObjects[skillType]);
		skillObject.transform.SetParent(playerObject.GetComponentInChildren<PlayerObjects>().transform);
		skillObject.transform.localScale = new Vector2(1, 1);
		// The local position is PlayerObjects' own local position plus detailPosition. For
		// example, (10, -20) + (5, 5) gives (15, -15).
		skillObject.transform.localPosition = new Vector2(playerObject.GetComponentInChildren<PlayerObjects>().transform.localPosition.x + detailPosition.x , playerObject.GetComponentInChildren<PlayerObjects>().transform.localPosition.y + detailPosition.y); 
        
	}
    
}
