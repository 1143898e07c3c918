/*
 * Compares an entered code against fixed strings. Both matching branches are empty, so no input
 * has any effect.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CouponManager : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {

    }

    public void UseCheat(string Input)
    {
        if (Input == "5byte")
        {
            
        }
        else if (Input == "ygosu" || Input == "dogdrip" || Input == "streamcode")
        {
            
        }
    }
}
