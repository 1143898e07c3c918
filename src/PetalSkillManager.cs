/*
 * Spawns petal effect prefabs as children of this object and exposes itself through the static
 * instance set in Start. Keys 3 and 4 trigger the first two effects; CreateEffect2 runs only when
 * called.
 */
using UnityEngine;

public class PetalSkillManager : MonoBehaviour
{
    public GameObject petalObject;
    public GameObject music_Icon_petal00;
    public GameObject music_Icon_petal01;
    public GameObject heart_petal;
    public static PetalSkillManager instance;
    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            CreateEffect();
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            CreateEffect1();
        }

    }

    public void CreateEffect()
    {
        GameObject instantPetal = Instantiate(petalObject, this.gameObject.transform);
        // The child's local position copies this object's own localPosition. A manager at (100, 0)
        // in its parent therefore places the petal a further (100, 0) from itself.
        instantPetal.transform.localPosition = transform.localPosition;
    }
    public void CreateEffect1()
    {
        GameObject instantPetal = Instantiate(music_Icon_petal00, this.gameObject.transform);
        GameObject instantPetal01 = Instantiate(music_Icon_petal01, this.gameObject.transform);
        // Both music petals start 50 units above that same copied position.
        instantPetal.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 50, transform.localPosition.z);
        instantPetal01.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + 50, transform.localPosition.z);

    }
    public void CreateEffect2()
    {
        GameObject instantPetal = Instantiate(heart_petal, this.gameObject.transform);
        // The heart petal starts 50 units left of it.
        instantPetal.transform.localPosition = new Vector3(transform.localPosition.x - 50, transform.localPosition.y, transform.localPosition.z);

    }
}
