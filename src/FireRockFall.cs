using UnityEngine;

public class FireRockFall : MonoBehaviour
{
    public RockRoll[] rockRollTile;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void StartRollingRock(int i)
    {
        rockRollTile[i].StartRoll();
    }
}
