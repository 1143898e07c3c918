/*
 * Keeps shared game flags and the tmpJewerly counter, all reset in Awake. Only the first instance
 * to wake becomes instance, and Init just defers to Manager.
 */
using UnityEngine;

public class NewVariableManager : Manager
{
    public static NewVariableManager instance;

    public int tmpJewerly;
    public bool isGameEnd;
    public bool isPeng;
    

    // Use this for initialization
    void Awake()
    {
        tmpJewerly = 0;
        isGameEnd = false;
        isPeng = false;
        if (instance == null){
            instance = this;
        }
    }
    public override void Init()
    {
        base.Init();
    }



    void Start()
    {
        


    }
}
