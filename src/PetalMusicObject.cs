/*
 * Launches a petal on Start with a random push and spin, removes it after three seconds, and
 * reparents and freezes it when it hits Ground.
 */
using UnityEngine;

public class PetalMusicObject : MonoBehaviour
{
    public Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = this.GetComponent<Rigidbody2D>();

        // Integer ranges exclude the maximum, so x is -5 to 4 and y is 5 to 9. Torque reaches
        // about 1500 in magnitude for heart petals and 5000 for others.
        rb.AddForce(new Vector2(Random.Range(-5, 5), Random.Range(5, 10)));
        if (this.gameObject.name.Contains("Petal_Heart"))
        {
            rb.AddTorque(Random.Range(-150, 150) * 10);
        }
        else
        {
            rb.AddTorque(Random.Range(-100, 100) * 50);
        }
        Destroy(this.gameObject, 3f);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Ground")
        {
            transform.SetParent(MapObject.instance.transform);
            transform.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        }
    }
}
