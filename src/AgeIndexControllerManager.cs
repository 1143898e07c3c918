/*
 * Six ascending integer constants from 16 to 84; the class holds no state and has no behavior.
 */
using UnityEngine;

public class AgeIndexControllerManager : MonoBehaviour {

	public const int 유년기_아동기 = 16;
	public const int 아동기_청소년취미전 = 35;
	public const int 청소년취미전_청소년취미후 = 41;
	public const int 청소년취미후_청년기 = 75;
	public const int 청년기_직장전 = 79;
	public const int 직장전_직장후 = 84;
}
