/*
 * Moves a map tile each frame by the shared map speeds and removes it once it passes the left
 * edge.
 */
using DG.Tweening;
using UnityEngine;

public class TileMove : MonoBehaviour 
{
	ScenesManager sceneManager;
	Character character;


	UI2DSprite mySpr;

	public int tileNumber;
	public int tileID;

    // Use this for initialization
    void Awake ()
    {
		mySpr = GetComponent<UI2DSprite>();
	}

	void Update()
	{
		UpdateMovement();
	}

	void UpdateMovement()
	{
		transform.localPosition = new Vector3(transform.localPosition.x + VariableManager.Instance.mapSpeedX, transform.localPosition.y+ VariableManager.Instance.mapSpeedY, transform.localPosition.z);

        // A tile counts as passed at x of -640 or less: AddCount records it, and any overshoot
        // goes into spareX, so for example x = -642 stores 2.
        if (transform.localPosition.x <= -640) {
			
            VariableManager.Instance.AddCount();
			if(transform.localPosition.x != -640)
				VariableManager.Instance.spareX = -640 - transform.localPosition.x;
			
			Destroy(this.gameObject);

        }

	}

	public void SetSprite(Sprite sprite)
	{
		if(mySpr.sprite2D !=  sprite)
		{
			mySpr.sprite2D = sprite;
		}
	}
}
