/*
 * Each time the object is enabled, replaces its UI2DSprite material with a shared one looked up by
 * the sprite texture's name.
 */
using UnityEngine;

public class AlphaSprite : MonoBehaviour {
	
	private Sprite m_sprite;
	private Texture2D m_mainTexture;
	private Texture2D m_alpha;
	public Shader m_shader;

    void OnEnable()
    {
        ShaderRefresh();
    }

    public void ShaderRefresh()
    {
        UI2DSprite tempSpr = this.GetComponent<UI2DSprite>();

        if (tempSpr == null)
        {
            Debug.LogError("no Image");
            return;
        }

        // Sprites that use the same texture get the same material.
        tempSpr.material = MaterialManager.instance.GetMaterialWithString(tempSpr.sprite2D.texture.name);
    }
}
