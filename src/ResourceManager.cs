/*
 * Serves sprites from an inspector-set array by index and reports the array's length.
 */
using UnityEngine;

public class ResourceManager : MonoBehaviour
{
    public Sprite[] skillResource;
    public int id;
    public Sprite GetSprite(int index)
    {
        return skillResource[index];
    }
    public int GetCount()
    {
        return skillResource.Length;
    }
}
