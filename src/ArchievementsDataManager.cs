/*
 * Holds five achievement flags behind a static instance reference that other scripts read and
 * write.
 */
using UnityEngine;

public class ArchievementsDataManager : MonoBehaviour
{
    public static ArchievementsDataManager instance;

    public bool isBully_Archievements;
    public bool isTruck_Archievements;
    public bool isPeaceMaker_Archievements;
    public bool isFirstLove_Archievements;
    public bool isTayoBus_Archievements;

    void Awake()
    {
        // Each Awake overwrites the reference, so if there are several copies the last one to wake
        // wins.
        instance = this;
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
