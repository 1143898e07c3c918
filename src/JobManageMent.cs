/*
 * Stores an object's job number and the player's job number.
 */
using UnityEngine;

public class JobManageMent : MonoBehaviour
{
    public int myJobNumber = -1; // -1 : 직업 없음
    public int playerJobNumber;
}
