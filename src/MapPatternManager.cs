/*
 * Two small value types each pair a tile index with one payload, either an event GameObject or a
 * movement type string, and expose both through getter and setter methods.
 */
using UnityEngine;

public struct EntireObject
{
	private GameObject eventObject;
	private int indexCount;

	public int GetIndex()
	{
		
		return indexCount;
	}

	/// <summary>
	/// Being a struct, a setter changes only the copy it is called on, so callers must store the
	/// modified value back.
	/// </summary>
	public void SetIndex(int count)
	{
		indexCount = count;
	}

	public void SetObject(GameObject objType)
	{
		 eventObject = objType;
	}

	public GameObject GetGameObject()
	{
		if(eventObject != null)
		{
			return eventObject;
		}
		return null;
	}
}

public struct EntireMovement
{
	private string movementType;
	private int indexCount;

	public int GetIndex()
	{
		return indexCount;
	}

	public void SetIndex(int count)
	{
		indexCount = count;
	}

	public void SetMovementType(string type)
	{
		movementType = type;
	}

	public string GetMovementType()
	{
		return movementType;
	}
}

/// <summary>
/// The old map's pattern, read by ScenesManager: per map step (VariableManager.mapStep) how many
/// tiles it lasts and their sprite, one tile prefab, and event objects each put on the tile whose
/// entire count (VariableManager.entireCount when it is made) is its index.
/// </summary>
public class MapPatternManager : MonoBehaviour
{
	public GameObject tileType;
	public int[] lenghIndexCounts;
	public Sprite[] spriteResources;
	public GameObject[] eventObjects;
	public int[] eventIndexes;

	int GetStep()
	{
		int step = VariableManager.Instance.mapStep;
		return step < lenghIndexCounts.Length ? step : lenghIndexCounts.Length - 1;
	}

	public int GetLenghIndexCount()
	{
		return lenghIndexCounts[GetStep()];
	}

	public GameObject GetTileType()
	{
		return tileType;
	}

	public Sprite GetSpriteResource()
	{
		return spriteResources[GetStep()];
	}

	public GameObject GetGameObject()
	{
		for(int i = 0; i < eventIndexes.Length; i++)
		{
			if(eventIndexes[i] == VariableManager.Instance.entireCount)
			{
				return eventObjects[i];
			}
		}
		return null;
	}
}
