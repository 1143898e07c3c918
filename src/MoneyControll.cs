/*
 * Keeps a label in step with PlayerStateManager's money and pulses the label before each new value
 * appears. Update starts Effect when the cached money differs and no effect is running. Effect
 * enlarges the font, flashes white, restores size and colour, and then writes the new value and
 * updates the cache.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoneyControll : MonoBehaviour {
    /// <summary>
    /// Public, but Start replaces any assigned value with the UILabel on this object.
    /// </summary>
    public UILabel moneyLabel;
    bool isEffect;
    bool isRunning;
    /// <summary>
    /// Starts at 0, so a money value of 0 never triggers the effect and the label keeps its own
    /// text.
    /// </summary>
    int money;
    int effectIndex;

    /// <summary>
    /// Far shorter than a frame at normal frame rates, so each pulse step lasts about one frame.
    /// </summary>
    const float effectGapTime = 0.005f;

    Color color;
    // Use this for initialization
    void Start () {
        moneyLabel = this.GetComponent<UILabel>();
        money = 0;
        isEffect = false;
        color = moneyLabel.color;
    }
	
	// Update is called once per frame
	void Update () {

        if (!isRunning && money != PlayerStateManager.Instance.money)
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
                    moneyLabel.fontSize = 35;
                    effectIndex++;
                    break;
                case 1:
                    moneyLabel.color = Color.white;
                    effectIndex++;
                    break;
                case 2:
                    moneyLabel.fontSize = 24;
                    moneyLabel.color = color;
                    effectIndex++;
                    break;
                case 3:
                    // Reads money again here, so a value that changed during the pulse is the one
                    // shown and cached.
                    isEffect = true;
                    moneyLabel.text = PlayerStateManager.Instance.money.ToString();
                    money = PlayerStateManager.Instance.money;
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
    /// which would stop Update from starting another effect.
    /// </summary>
    void OnDisable()
    {
        isRunning = false;
    }
}
