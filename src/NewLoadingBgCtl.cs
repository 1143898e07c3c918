/*
 * Shows a random sprite from sprs on this object's UI2DSprite at start, and picks a new one on
 * every left click or touch press.
 */
using System;
using UnityEngine;

public class NewLoadingBgCtl : MonoBehaviour
{

    public Sprite[] sprs;
    private UI2DSprite target;
    
	// Use this for initialization
	void Start ()
	{
        target = GetComponent<UI2DSprite>();

        if(target == null)
        {
            Debug.Log("WRONG :: ");
            return;
        }

        // Integer Random.Range excludes its upper bound, so the index runs from 0 to sprs.Length -
        // 1.
        int randomBG = UnityEngine.Random.Range(0, sprs.Length);
        ChangeBgRandom(randomBG);
    }
	
	// Update is called once per frame
	void Update ()
    {
		if(Input.GetMouseButtonDown(0))
        {
            int randomBG = UnityEngine.Random.Range(0, sprs.Length);
            ChangeBgRandom(randomBG);
        }

	}

    void ChangeBgRandom(int index)
    {
        target.sprite2D = sprs[index];

    }
}
