/*
 * Spawns text effects from a prefab array and removes each one once its animation finishes.
 * FontEffectManager.OccerEffect picks a prefab by an offset index, places it near a given point
 * and parents it under TopUIRoot. FontEffect on the spawned object checks its animation every
 * frame and destroys its game object on the last frame.
 */
using UnityEngine;

public class FontEffect:MonoBehaviour
{
    private UI2DSpriteAnimation anim;
    // Use this for initialization
    void Start ()
    {
        anim = GetComponent<UI2DSpriteAnimation>();

    }

    // Update is called once per frame
    void Update()
    {
        if(anim.frameIndex == anim.frames.Length-1)
        {
            Destroy(this.gameObject);
        }
    }
}
public class FontEffectManager : MonoBehaviour
{
    public GameObject[] fontEffects;
    public static FontEffectManager instance;
    public GameObject UI_ROOT;

    // Use this for initialization
    void Start () {
        instance = this;
    }

    public void OccerEffect(Vector2 a,int indexNumber,Vector2 detailPosition) {
        a.y = a.y + 0.6f;
        a.x = a.x - 0.1f;
        int tmp;
        tmp = 80000;
        // The index is offset by 80000, so 80002 selects fontEffects[2]; values below 80000 or
        // past the array's end throw.
        GameObject obj = Instantiate(fontEffects[indexNumber - tmp]);
        obj.transform.position = new Vector2(a.x, a.y);
        obj.transform.position = new Vector2(obj.transform.position.x + detailPosition.x, obj.transform.position.y + detailPosition.y);
        // The one-argument SetParent keeps the world position, so the offset placement above
        // survives reparenting.
        obj.transform.SetParent(TopUIRoot.instance.transform);
        obj.transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
