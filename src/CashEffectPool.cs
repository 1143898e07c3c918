/*
 * Awake stores this component in the static instance, and GetPoolObject activates and returns the
 * first pooled object that is inactive.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CashEffectPool : MonoBehaviour
{
    public static CashEffectPool instance;

    public List<GameObject> poolGameObjects;
    void Awake()
    {
        instance = this;
    }

    public GameObject GetPoolObject()
    {
        // Only the first six list entries are scanned, so the list needs at least six entries;
        // when all six are active, the method returns null.
        for (int i = 0; i < 6; i++)
        {
            if (poolGameObjects[i].activeInHierarchy == false)
            {
                poolGameObjects[i].SetActive(true);
                return poolGameObjects[i];
            }
        }

        return null;
    }

}
