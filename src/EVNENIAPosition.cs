/*
 * Start and Update are empty, so attaching this component changes nothing.
 */
using UnityEngine;

public class EVNENIAPosition : MonoBehaviour
{

	void Start()
	{
	}

	void Update()
	{
	}
}
