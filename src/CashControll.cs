/*
 * Keeps a label in step with MainMenuManager's Jewelry count and pulses the label before each new
 * value appears. Update starts Effect when the cached cash differs and no effect is running.
 * Effect enlarges the font, flashes white, restores size and colour, and then writes the new value
 * and updates the cache.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CashControll : MonoBehaviour {
    UILabel cashLabel;
    bool isEffect;
    bool isRunning;
    /// <summary>
    /// Starts at 0, so a Jewelry count of 0 never triggers the effect and the label keeps its own
    /// text.
    /// </summary>
    int cash;
    int effectIndex;

    /// <summary>
    /// Far shorter than a frame at normal frame rates, so each pulse step lasts about one frame.
    /// </summary>
    const float effectGapTime = 0.005f;

    Color color;
    // Use this for initialization
    void Start () {
        cashLabel = this.GetComponent<UILabel>();
        cash = 0;
        isEffect = false;
        color = cashLabel.color;
    }
	
	// Update is called once per frame
	void Update () {

        if (!isRunning && cash != MainMenuManager.Instance.Jewelry)
        {
            isRunning = true;
            isEffect = false;
            effectIndex = 0;
            StartCoroutine(Effect());
        }        
    }

    IEnumerator Effect()
    {        
        while(!isEffect)
        {
            switch (effectIndex)
            {
                case 0:
                    cashLabel.fontSize = 35;
                    effectIndex++;
                    break;
                case 1:
                    cashLabel.color = Color.white;
                    effectIndex++;
                    break;
                case 2:
                    cashLabel.fontSize = 24;
                    cashLabel.color = color;
                    effectIndex++;
                    break;
                case 3:
                    // Reads Jewelry again here, so a value that changed during the pulse is the
                    // one shown and cached.
                    isEffect = true;
                    cashLabel.text = MainMenuManager.Instance.Jewelry.ToString();
                    cash = MainMenuManager.Instance.Jewelry;
                    effectIndex = 0;
                    yield return null;
                    break;                
            }
            yield return new WaitForSeconds(effectGapTime);
        }
        isRunning = false;
    }

    /// <summary>
    /// Clears the flag because a coroutine cut off by deactivation never reaches its own reset,
    /// which would stop Update from ever starting another effect.
    /// </summary>
    void OnDisable()
    {
        isRunning = false;
    }
}
