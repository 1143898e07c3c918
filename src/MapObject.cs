/*
 * Scrolls the map each frame during play and runs a car sequence that moves the map itself to a
 * target position. StartCarRoutine detaches the car from the map and starts two coroutines: the
 * interpolation, and one speed coroutine chosen by rewind state. The speed coroutine adjusts
 * carSpeed, and the interpolation adds it to its progress every frame. When progress reaches 1,
 * carMovementIsOver ends the speed coroutine, and the map speed, the car's parent and pausing are
 * restored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class MapObject : MonoBehaviour
{	
	/// <summary>
	/// Set in Start to the latest instance; the back-key handler reads isPauseAble through it.
	/// </summary>
	public static MapObject instance;
	private Vector2 vector2;
	private Vector3 vector3;
	private Quaternion quaternion;
	private float curTime = 0.01f;
	
	private int carStart = -18914;
	private int carEnd = -20822;
	/// <summary>
	/// Map x threshold: at or above it the car speeds up, and below it the added speed falls.
	/// </summary>
	private int carMiddle = -20186;
	
	/// <summary>
	/// Extra progress added to the interpolation each frame on top of its time-based step.
	/// </summary>
	private float carSpeed;
    private bool carMovementIsOver;
    private InteractionObject interactionObjectCar;
    
    /// <summary>
    /// Mirrors the interpolation progress t, from 0 to about 1.
    /// </summary>
    public float wheelSpeed;
    
    private int carType;
    /// <summary>
    /// Acceleration per car type; carType indexes it, so the type must be 0 to 4.
    /// </summary>
    private float[] carSpeeds = new float[5];

    /// <summary>
    /// False while a car sequence runs; the back-key handler only opens the in-game exit when this
    /// is true.
    /// </summary>
    public bool isPauseAble = true;

	void Start ()
	{
		instance = this;
		carSpeeds[0] = 0.001f; 
		carSpeeds[1] = 0.0015f; 
		carSpeeds[2] = 0.0015f; 
		carSpeeds[3] = 0.002f; 
		carSpeeds[4] = 0.004f; 
		
	}
	
	void Update ()
	{
		if(GameStateManager.Instance.gameState == (int)GameState.Play) 
		{	
			// smoothDeltaTime averages recent frame times, so scroll steps vary less than they
			// would with deltaTime.
			vector2 = GameStateManager.Instance.entireMapSpeed * Time.smoothDeltaTime; // speed

			vector3.x = vector2.x;
			vector3.y = vector2.y;
			vector3.z = 0f;

			transform.Translate(vector3);
		}
	   
	}
	
	public void SettingOff()
	{
	    GetComponentInChildren<BabyDepth>().SettingOff();
	}
	
	public void StartCarRoutine(Vector3 from, Vector3 to, InteractionObject carObj, int type)
	{
        interactionObjectCar = carObj;
		interactionObjectCar.ShowWheel();
		carMovementIsOver = false;
		carSpeed = 0f;
		
		carType = type;
	    // Reparented off the map so the map's movement no longer carries the car along.
	    interactionObjectCar.transform.SetParent(GameUISectionRoot.instance.transform);
        // Moves this map, not the car; with carSpeed at 0 the time step alone takes 10 seconds to
        // reach t = 1.
        StartCoroutine(MoveToPositionWhileSecond(transform, to, 10f));

        isPauseAble = false;

        if (GameStateManager.Instance.IsRewind == false)
            StartCoroutine(IncreaseCarSpeed());
        else
            StartCoroutine(DecreaseCarSpeed());
    }
	
	IEnumerator MoveToPositionWhileSecond(Transform target, Vector3 toPos, float time)
 	{
		
 		Vector3 curPos = target.localPosition;
		float t = 0f;
		
		while (t < 1f) { // time sec interpotation
			// Example: at 60 fps the time part adds about 0.0017 per frame, and a carSpeed of
			// 0.001 adds almost as much again with no deltaTime scaling. t can pass 1, and Lerp
			// clamps the final step to toPos.
			t += Time.deltaTime / time + carSpeed ;
			
			wheelSpeed = t;
			target.localPosition = Vector3.Lerp(curPos, toPos, t);		
			yield return null;
		}
		
		// Ends the speed coroutine's loop on its next frame.
		carMovementIsOver = true;
		
		PlayerObjectManager.ins.PlayerStateActivetrue();
		
        float speed = (GameStateManager.Instance.IsRewind == false) ? GameStateManager.mapSpeedX_1 : GameStateManager.mapSpeedX_Rewind;
        GameStateManager.Instance.entireMapSpeed.x = speed;
		
		// Back under the map so it scrolls with it again.
		interactionObjectCar.transform.SetParent(transform);
		
		interactionObjectCar.CloseWheel();
		
		if(GameStateManager.Instance.IsRewind == false)
		{
            SoundManager.PlaySound("63_sfx_CarSkid");
        }
        else 
        {
            interactionObjectCar.GetComponent<BoxCollider2D>().enabled = false;
        }
        
        if(PlayerStateManager.Instance.flowerType == 0)
        {
            PlayerStateManager.Instance.isPetalsState = 3;
        }
        else
        {
            PlayerStateManager.Instance.isPetalsState = 1;
        }

        isPauseAble = true;
    }
 	
 	IEnumerator IncreaseCarSpeed()
 	{
 	    float tmpC = carSpeeds[carType];
 	    
 	    while(carMovementIsOver == false)
 	    {
 	        float x = transform.localPosition.x;
 	        
 	        if (x >= carMiddle)
            {
                // Example: type 4 at 60 fps adds 0.004 × 0.0167 ≈ 0.000067 per frame.
                carSpeed += tmpC * Time.deltaTime;
            }
            else
            {
                // Braking is twice the acceleration and only runs while carSpeed is non-negative,
                // so it can dip just below zero once and then stays there.
                if(carSpeed >= 0)
                    carSpeed -= tmpC * Time.deltaTime * 2;
            }   
                 
            yield return null;
        }
 	        
 	}
 	
 	IEnumerator DecreaseCarSpeed()
 	{
        float tmpC = carSpeeds[carType];
         
 	    while(carMovementIsOver == false)
 	    {
 	        float x = transform.localPosition.x;

            // Mirror of IncreaseCarSpeed for rewind: slows below carMiddle and speeds up twice as
            // fast at or above it.
            if (x < carMiddle)
            {
                if(carSpeed >= 0)
                    carSpeed -= tmpC * Time.deltaTime;

            }
            else carSpeed += tmpC * Time.deltaTime * 2;
 	        
 	        
 	        yield return null;
 	    }    
 	}
}
