/*
 * A persistent singleton holds shared game state: map scroll speed and height, tile counters, the
 * map step, health and happiness, and family flags. Awake keeps the first instance across scene
 * loads and destroys later copies. Each frame, Update turns hp and happy into low-value warning
 * flags and handles the final map steps. Tiles and the scene manager read the speeds and update
 * the counters through AddCount.
 */
using UnityEngine;
using DG.Tweening;

public class VariableManager : MonoBehaviour {

	private static VariableManager instance;

	public static VariableManager Instance{get{return instance;}}

	public float timer = 0.1f;
	public float hp = 1;
	/// <summary>
	/// The threshold for both warnings: a value of 0.4 or below sets the matching blank flag.
	/// </summary>
	float limitedGaze = 0.4f;
	public int oldIndexLegth = 5;
	public int deadIndexLegth = 7;

	public float happy = 1;
	

	public float mapSpeedX;
	public float mapSpeedY;
	public float mapYPosition = -120;

	public int sceneState;
	public int entireCount;

	public int indexCounter;
	public float spareX;

	public int pattern;

	public bool hpBlankActive = false;
	public int itmeState;
	public int cash;
	public int money;

	public bool happyBlankActive = false;

	public bool isMarried = false;
	public bool isJooboo = false;

	public bool isSelectJooboo = false;
	public bool isParentWith = false;

	public int mapStep;
	public int playerJob;
	public int mapPattern;

	void Result(int id, string resJson)
	{
		Debug.Log(resJson);
	}

	void Awake()
	{
		// Only the first instance survives; a duplicate destroys its own object before it
		// registers anything.
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}

		instance = this;

		DontDestroyOnLoad(this.gameObject);
		// Result is subscribed only on the surviving instance, and the request that SettingInit
		// then posts has its response logged by Result.
		MadDaeriRest.Instance.OnDaeriResponse += Result;

		SettingInit();
		
	}

	void SettingInit()
	{
		MadDaeriRest.Instance.post(0, "cryptTest", "{\"madtest\":1234}");
	}

	public void AddCount()
	{
		indexCounter++;
		entireCount++;
	}

	void DebuggingButtonInput()
	{
	}
	void Update()
	{
		DebuggingButtonInput();
		AgeSetting();
		StateChanging();
	}

	void StateChanging()
	{
		if(hp <= limitedGaze)
		{
			hpBlankActive = true;
		}
		else if(hp > limitedGaze)
		{
			hpBlankActive = false;
		}
		
		if(happy <= limitedGaze)
		{
			happyBlankActive = true;
		}
		else if(happy > limitedGaze)
		{
			happyBlankActive = false;
		}
		
		// At mapStep 16, hp reaching zero moves the map to step 17 and restarts the index counter.
		if(hp <= 0 && mapStep == 16)
		{
			SetPlayerAppearance (17);
		}

		// In step 17, scrolling stops once the counter reaches deadIndexLegth - 1, which with the
		// default of 7 means when indexCounter is 6.
		if(indexCounter == deadIndexLegth-1 && mapStep == 17)
		{
			mapSpeedX = 0;
		}
	}

	public void SetJoobooState()
	{
		if(isJooboo == true)
		{
			isSelectJooboo = true;
			mapSpeedX = -1;
			mapSpeedY = -1;
			mapYPosition = -120;
		}
	}

	void AgeSetting()
	{
	}

	void SetPlayerAppearance(int a)
	{
		mapStep = a;
		indexCounter = 0;
	}

	public void PlayTheGame()
	{
		sceneState = 2;
		mapSpeedX = -2;
	}

	public void SetActivePlayer(bool active)
	{
	}

	/// <summary>
	/// Only the codes 3000, 3001, 3006 and 3007 change the speeds; any other value leaves both
	/// speeds as they were.
	/// </summary>
	public void SetMapSpeed(int variable)
	{
		switch(variable)
		{
			case 3000:
			mapSpeedX = -2;
			mapSpeedY = 0;
			break;
			case 3001:
			mapSpeedX = -4;
			mapSpeedY = 0;
			break;
			case 3006:
			mapSpeedX = -1;
			mapSpeedY = 0;
			break;
			case 3007:
			mapSpeedX = 0;
			mapSpeedY = 0;
			break;
		}
	}
}
