using UnityEngine;

// Marks a place where a coin pattern puts an item.
public class ItemPosition : MonoBehaviour
{
}
