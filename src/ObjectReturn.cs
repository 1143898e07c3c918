/*
 * Holds a single stair GameObject reference, set on the component.
 */
using UnityEngine;

public class ObjectReturn : MonoBehaviour
{
    public GameObject stairObj;
}
