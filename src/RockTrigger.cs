using UnityEngine;

public class RockTrigger : MonoBehaviour
{
    // A falling rock that hits the player stays where it landed.
    public void SetRock()
    {
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
    }
}
