/*
 * At startup builds one material per listed sprite from the given shader, with the sprite's
 * texture and alpha-split texture. It keeps them keyed by texture name in a singleton that
 * persists across scenes.
 */
using UnityEngine;
using System.Collections.Generic;

public class MaterialManager : MonoBehaviour {

    public static MaterialManager instance;

    public Sprite[] sprs;

    public Shader shader;

    public Dictionary<string,Material> dt = new Dictionary<string, Material>();

    private void Awake()
    {
        instance = this;
        DontDestroyOnLoad(this);
        CreateMat();
    }

    void CreateMat()
    {
        for (int i = 0;i < sprs.Length;i++)
        {
            Material tmp = new Material(shader);
            tmp.color = Color.white;
            tmp.SetTexture("_MainTex", sprs[i].texture);
            tmp.SetTexture("_AlphaTex", sprs[i].associatedAlphaSplitTexture);

            // Sprites sharing a texture share one key, so the last sprite's material replaces
            // earlier ones.
            dt[sprs[i].texture.name] = tmp;
        }
    }

    public Material GetMaterialWithString(string value)
    {
        // The dictionary indexer throws KeyNotFoundException for an unknown name.
        return dt[value];
    }

}
