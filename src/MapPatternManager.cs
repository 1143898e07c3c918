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
