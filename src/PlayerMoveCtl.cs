/*
 * Holds a PlayerObjectManager reference and forwards SettingPlayer calls to its PlayerSetting; its
 * lifecycle hooks do nothing.
 */
using UnityEngine;

public class PlayerMoveCtl : MonoBehaviour
{
    public PlayerObjectManager playerObject;
    Vector2 vector2;
    Vector3 vector3;
    Quaternion quaternion;

    public PlayerMoveCtl()
    {

    }
    private void Start()
    {

    }
    public void SettingPlayer() { playerObject.PlayerSetting(); }
    private void Update()
    {

    }
}
