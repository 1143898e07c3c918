/*
 * Builds the scrolling row of map tiles at startup and, on the first tap, creates the start menu
 * from template objects. Tile creation and the per-frame bookkeeping share counters on the
 * VariableManager singleton: each created tile bumps indexCounter and entireCount, and when
 * indexCounter reaches the pattern length the map advances one step and counting restarts. Each
 * tile comes from the pattern manager's current tile type and sprite, and may get an event object
 * nested inside it. The menu is built only once, guarded both by isGameStart and by sceneState.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SocialPlatforms;

public class ScenesManager : MonoBehaviour {

	public GameObject[] sceneEssentialObject;
	Character character;
	public Player player;

	[Range(0, 3)]
	public  int middleStatusChecker;

	public GameObject[] middleStatus;

	public int sceneState;
	public GameObject UI_ROOT;

	public MapPatternManager mapPatternManager;
	/// <summary>
	/// Compared against the shared entireCount to detect that the tile count has changed.
	/// </summary>
	private int ownCount;

	public EventObjectManager eventObjectManager;

	/// <summary>
	/// Set on the first press, so the menu is built only once.
	/// </summary>
	bool isGameStart;
	void Start () {
		CreateInitMapObject();
	}

	void Update()
	{
		// GetMouseButton stays true while the button is held, and on mobile it also reports the
		// first touch, so any tap triggers the menu.
		if(Input.GetMouseButton(0))
		{
			if(!isGameStart)
			{
				CalltheGameMenu();
				isGameStart = true;

				// Setting the shared scene state to 2 turns on the count check below from this
				// frame on.
				VariableManager.Instance.sceneState = 2;
			}
		}

		// Runs every frame, both before and after the game starts, so the map step advances
		// whenever enough tiles have been counted.
		SetMapStateWithCount();

		if(VariableManager.Instance.sceneState == 2)
		{
			CheckEntireCountIsChanged();
		}
	}

	void CheckEntireCountIsChanged()
	{
		if(ownCount != VariableManager.Instance.entireCount)
		{
			if(!VariableManager.Instance.isSelectJooboo)
			{
				UpdateBackground();
			}
		}
	}

	void UpdateBackground()
	{
	}

	void SetMapStateWithCount()
	{
		// The test is exact equality. Example: with a pattern length of 5, the fifth AddCount
		// makes indexCounter 5, so mapStep goes up by one and indexCounter goes back to 0.
		if(mapPatternManager.GetLenghIndexCount() == VariableManager.Instance.indexCounter)
		{
			VariableManager.Instance.mapStep++;
			VariableManager.Instance.indexCounter = 0;
		}
	}
	/// <summary>
	/// Lays out eight tiles 160 units apart, from x = -320 to x = 800, at the shared map height.
	/// Each tile is followed by AddCount, so the index and total counters match the number of tiles
	/// created, and the map step can already advance during this setup.
	/// </summary>
	void CreateInitMapObject()
	{
		CreatBackground(mapPatternManager,new Vector2(-320,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(-160,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(0,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(160,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(320,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(480,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(640,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
		CreatBackground(mapPatternManager, new Vector2(800,VariableManager.Instance.mapYPosition));
		VariableManager.Instance.AddCount();
	}


	
	/// <summary>
	/// Instantiates the current tile type as a child of this object at the given local position,
	/// with z = 1 and NGUI depth 0, and hands the pattern's sprite to its TileMove. The tile prefab
	/// must carry both TileMove and UI2DSprite.
	/// </summary>
	void CreatBackground(MapPatternManager map, Vector2 startPosition)
	{
	
			GameObject newMapTile = Instantiate(map.GetTileType());
			newMapTile.transform.SetParent(transform);
			newMapTile.transform.localScale = new Vector3(1,1,1);
			newMapTile.transform.localPosition = new Vector3(startPosition.x,startPosition.y,1);
			newMapTile.GetComponent<TileMove>().SetSprite(map.GetSpriteResource());
			newMapTile.GetComponent<UI2DSprite>().depth = 0;

		// When the pattern supplies an event object, a copy of it is nested inside the new tile.
		GameObject es = map.GetGameObject();
		if(es != null)
		{
			CreateGameObject(es, newMapTile);
		}
		else
		{
			Destroy(es);
		}
	}

	/// <summary>
	/// The copy is parented to the tile and then placed at the position stored on the template's
	/// EventObjectManager, so that component must exist on the template; this local position
	/// replaces the one passed to Instantiate.
	/// </summary>
	void CreateGameObject(GameObject gameObj, GameObject parents)
	{
		GameObject newObj = Instantiate(gameObj, parents.transform.localPosition, Quaternion.identity);
		newObj.transform.SetParent(parents.transform);
		newObj.transform.localScale = new Vector3(1,1,1);
		Vector2 pos = gameObj.GetComponent<EventObjectManager>().position;

		newObj.transform.localPosition = new Vector3(pos.x,pos.y,0);
	}

	/// <summary>
	/// Places a copy under UI_ROOT at local position (800, 0, 0) with unit scale.
	/// </summary>
	void CreateItemObject(GameObject gameObj, GameObject parents)
	{
		GameObject newObj = Instantiate(gameObj);
		newObj.transform.SetParent(UI_ROOT.transform);
		newObj.transform.localScale = new Vector3(1,1,1);
		newObj.transform.localPosition = new Vector3(800,0,0);
	}

	/// <summary>
	/// Acts only while sceneState is 0, and then sets it to 1, so a second call does nothing.
	/// </summary>
	void CalltheGameMenu()
	{
		if(sceneState == 0) {
            for(int i = 0; i < sceneEssentialObject.Length; i ++) {
                // Name prefixes drive the setup. Objects not named Menu that have a TweenAlpha
                // fade by playing it in reverse, Menu objects are copied as buttons, and Letter
                // objects are copied as overlays. Every entry's name needs at least six
                // characters, because Substring(0, 6) is taken for each one.
                if(sceneEssentialObject[i].transform.GetComponent<TweenAlpha>() != null && sceneEssentialObject[i].name.Substring(0,4) != "Menu") {
					sceneEssentialObject[i].transform.GetComponent<TweenAlpha>().PlayReverse();
				}

				if(sceneEssentialObject[i].name.Substring(0, 4) == "Menu")
				{
					GameObject newSceneObj = Instantiate(sceneEssentialObject[i], Vector3.zero, Quaternion.identity);
					// GameObject.Find searches by name, so an active object named "UI Root" must
					// exist in the scene.
					newSceneObj.transform.SetParent(GameObject.Find("UI Root").transform);
					newSceneObj.transform.localScale = new Vector3(1,1,1);

					// Substring(5) skips "Menu" and one separator character, so a name like
					// "Menu_Jump" gives "Jump". Each button gets a fixed UI position and a fixed
					// name, and all except Choice point their UIButton tweenTarget at this object.
					if(sceneEssentialObject[i].name.Substring(5) == "Choice")
					{
						newSceneObj.transform.localPosition = new Vector3(155,-145,0);
						newSceneObj.name = "Menu_Choice";
					}
					else if(sceneEssentialObject[i].name.Substring(5) == "Jump")
					{
						newSceneObj.transform.localPosition = new Vector3(262,-145,0);
						newSceneObj.transform.GetComponent<UIButton>().tweenTarget = transform.gameObject;
						newSceneObj.name = "Menu_Jump";
					}
					else if(sceneEssentialObject[i].name.Substring(5) == "SkillAct")
					{
						newSceneObj.transform.localPosition = new Vector3(-255,-150,0);
						newSceneObj.transform.GetComponent<UIButton>().tweenTarget = transform.gameObject;
						newSceneObj.name = "Menu_SkillAct";
					}
					else if(sceneEssentialObject[i].name.Substring(5) == "SkillFriend")
					{
						newSceneObj.transform.localPosition = new Vector3(-190,-150,0);
						newSceneObj.transform.GetComponent<UIButton>().tweenTarget = transform.gameObject;
						newSceneObj.name = "Menu_SkillFreind";
					}
					else if(sceneEssentialObject[i].name.Substring(5) == "SkillFamily")
					{
						newSceneObj.transform.localPosition = new Vector3(-125,-150,0);
						newSceneObj.transform.GetComponent<UIButton>().tweenTarget = transform.gameObject;
						newSceneObj.name = "Menu_SkillFamily";
					}
					else if(sceneEssentialObject[i].name.Substring(5) == "StateBar")
					{
						newSceneObj.transform.localPosition = new Vector3(0,0,0);
						newSceneObj.transform.GetComponent<UIButton>().tweenTarget = transform.gameObject;
						newSceneObj.name = "Menu_StateBar";
					}
				}
				
				if(sceneEssentialObject[i].name.Substring(0, 6) == "Letter")
				{
					GameObject letter = Instantiate(sceneEssentialObject[i], Vector3.zero, Quaternion.identity);
					letter.transform.SetParent(GameObject.Find("UI Root").transform);
					// Keeps the sprite's red, green and blue values and overrides only its alpha
					// channel.
					letter.GetComponent<UI2DSprite>().color = new Color(letter.GetComponent<UI2DSprite>().color.r, letter.GetComponent<UI2DSprite>().color.g, letter.GetComponent<UI2DSprite>().color.b, 100);
					letter.transform.localScale = new Vector3(1,1,1);
				}
            }
            sceneState = 1;
			
        }
        else if(sceneState == 1) {
        }
	}


	void ChangeMiddleState(int middleCase)
	{

	}
}
