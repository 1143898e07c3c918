using UnityEngine;

public class CoinEffectManagerDestroyer : MonoBehaviour
{
    public bool isActive;
    UI2DSpriteAnimation coinAnimation;
    // Start is called before the first frame update
    void Start()
    {
        coinAnimation = this.GetComponent<UI2DSpriteAnimation>();
    }

    // Update is called once per frame
    void Update()
    {
        if (coinAnimation.frameIndex == coinAnimation.frames.Length - 1)
        {
            Destroy(this.gameObject);
        }
    }
}
