/*
 * Holds an Inspector-assigned array of skill effect prefabs and has no behavior of its own.
 */
using UnityEngine;
using UI2D;
public class SkillEffectManager : MonoBehaviour
{
    public GameObject[] skillEffectPrefabs;


}
