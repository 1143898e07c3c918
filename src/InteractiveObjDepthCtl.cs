using DG.Tweening;
using UnityEngine;

public class InteractiveObjDepthCtl : MonoBehaviour {
	public int targetDepth; // 복사할 대상이 되는 Depth
	UI2DSprite[] sprites; // 설정될 Depth를 받을 SpriteObject가 있는지 체크하기 위한 변수
	private void OnEnable()
	{
		UpdateDepth();
	}

	void UpdateDepth()
	{
		sprites = GetComponentsInChildren<UI2DSprite>(); // 하위 모든 스프라이트 컴포넌트를 가져옴

		foreach (UI2DSprite sprite in sprites)
		{
			if (sprite != null)
			{
				sprite.depth = targetDepth; // 하위 모든 스프라이트의 Depth를 targetDepth에 적용
			}
		}
	}
}
