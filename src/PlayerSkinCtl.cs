/*
 * Swaps the frames of this object's UI2DSpriteAnimation to another sprite set each time the object
 * is enabled, and index decides whether a set is applied and which one. Index 0 depends on isPeng,
 * 1 and 2 on whether market entries 4 and 5 are in use, and 3 on ClearDieManager's job string,
 * which picks between sprs and sprs_. Each swap copies the frames first, then shows the set's
 * first sprite on the UI2DSprite and asks AlphaSprite to refresh its shader.
 */
using UnityEngine;

/// <summary>
/// 현재 돈으로 살 수 있는 캐릭터를 사지못한 상태에서 재시작을 해도, 이전의 th캐릭터에 머물러있는 문제가 있기에,
/// 새롭게 돈으로 구매할 수 있는 3캐릭터들 에 이 컴퍼넌트 추가
/// </summary>
				
public class PlayerSkinCtl : MonoBehaviour
{

    private UI2DSprite target;
    private UI2DSpriteAnimation animations;
    public string type=string.Empty;
    public Sprite[] sprs;
	public Sprite[] sprs_;
    /// <summary>
    /// Selects the branch in Refresh, and any value above 3 leaves the skin unchanged.
    /// </summary>
    public int index;
    private AlphaSprite alphaSprite;
    void OnEnable()
    {
        Refresh();
    }
    void Refresh()
    {
        switch(index)
        {
            case 0:
                if (NewVariableManager.instance.isPeng == true)
                {
                    ChangeSkin();
                }
                break;
            case 1:
                if (NewMarketDataManager.instance.newMarketDatas[4].isUsing)
                {
                    ChangeSkin();
                }
                break;
            case 2:
                if (NewMarketDataManager.instance.newMarketDatas[5].isUsing)
                {
                    ChangeSkin();
                }
                break;
			case 3:
				ChangeJoobooSkin ();
				break;
            default:
				break;
        }
    }
	void ChangeSkin()
	{
		ChangeSprite();
		ShaderRefresh();
	}
	void ChangeJoobooSkin()
	{
		// Clerk pairs sprs with market entry 4 and Singer pairs sprs_ with entry 5, while any
		// other job keeps the current skin.
		if (ClearDieManager.Instance.job == "Clerk")
		{
			if (NewMarketDataManager.instance.newMarketDatas[4].isUsing)
			{
				ChangeSprite();
				ShaderRefresh();
			}
		}
		else if (ClearDieManager.Instance.job == "Singer")
		{
            if (NewMarketDataManager.instance.newMarketDatas[5].isUsing)
			{
				ChangeSprite_();
				ShaderRefresh_();
			}
		}
	}
    void ChangeSprite()
    {
        
        if (target == null)
        {
            target = GetComponent<UI2DSprite>();
        }
        if (animations == null)
        {
            animations = GetComponent<UI2DSpriteAnimation>();
        }
        // The loop runs over the animation's frame count, so the sprite array must hold at least
        // that many sprites. Frames are overwritten in place.
        for (int i = 0; i < animations.frames.Length; i++)
        {
            animations.frames[i] = sprs[i];
        }
    }
	void ChangeSprite_()
	{

		if (target == null)
		{
			target = GetComponent<UI2DSprite>();
		}
		if (animations == null)
		{
			animations = GetComponent<UI2DSpriteAnimation>();
		}
		for (int i = 0; i < animations.frames.Length; i++)
		{
			animations.frames[i] = sprs_[i];
		}
	}
    void ShaderRefresh()
    {
        if (alphaSprite == null)
        {
            alphaSprite = GetComponent<AlphaSprite>();
        }
        // target is only fetched in ChangeSprite, so ChangeSprite has to run first, as ChangeSkin
        // arranges.
        target.sprite2D = sprs[0];
        alphaSprite.ShaderRefresh();
    }
	void ShaderRefresh_()
	{
		if (alphaSprite == null)
		{
			alphaSprite = GetComponent<AlphaSprite>();
		}
		target.sprite2D = sprs_[0];
		alphaSprite.ShaderRefresh();
	}
}
