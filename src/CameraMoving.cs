/*
 * Moves its object by a fixed offset on a repeating coroutine. Start and Stop keep a coroutine
 * handle and a moving flag in step, and the static instance is set in Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraMoving : MonoBehaviour {
    public static CameraMoving instance;

    private bool _isMoving;
    private const float tick = 0.01f;

    /// <summary>
    /// The coroutine always writes this identity rotation back, so any rotation set elsewhere is
    /// undone on every step.
    /// </summary>
    private Quaternion quaternion = Quaternion.identity;
    private Vector3 vector3 = new Vector3();
    private Coroutine movingCoroutine;
    // Use this for initialization
    void Start () {
        Init();
    }

    private void OnEnable () {
		
	}

    /// <summary>
    /// Starts a one-unit-per-step move along x. This coroutine is not stored in movingCoroutine, so
    /// StopGameWithCameraMoving cannot stop it.
    /// </summary>
    public void Helloworld () {
        SettingCameraSpeed(new Vector3(1f, 0f, 0f));
        StartCoroutine(MovingCamera());
    }

    private void Init () {
        instance = this;
    }

    public void SettingCameraSpeed (Vector3 value) {
        vector3 = value;
    }

    public bool IsCameraMoving () {
        return this._isMoving;
    }

    /// <summary>
    /// Each step adds vector3 to the position and then waits 0.01 seconds. A wait that short still
    /// lasts at least one frame, so the real speed depends on the frame rate.
    /// </summary>
    IEnumerator MovingCamera () {
        while (true) {
            Debug.Log("Vector::" + vector3);
            Debug.Log("transform.position::" + transform.position);
            Vector3 newPos = transform.position + vector3;
            Debug.Log("newPos::" + newPos);
            transform.SetPositionAndRotation(newPos, quaternion);
            yield return new WaitForSeconds(tick);
        }
    }

    /// <summary>
    /// SettingCameraSpeed should be called first, because the default offset is zero and the camera
    /// would not move.
    /// </summary>
    public void StartGameWithCameraMoving () {
        movingCoroutine = StartCoroutine(MovingCamera());
        _isMoving = true;
    }

    /// <summary>
    /// Clears the flag even when no coroutine is running, so calling it twice is harmless.
    /// </summary>
    public void StopGameWithCameraMoving () {
        if (movingCoroutine != null) {
            StopCoroutine(movingCoroutine);
            movingCoroutine = null;
        }
        _isMoving = false;
    }
}
