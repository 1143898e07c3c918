using UnityEngine;

/// <summary>
/// Attaching this script to a camera will convert it to be used for displaying UI, with the help from Anchors.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// Source camera that's used to determine what we're looking at.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// Top-left anchor.
    /// </summary>

    public Transform topLeft;

    /// <summary>
    /// Bottom-right anchor.
    /// </summary>

    public Transform bottomRight;

    /// <summary>
    /// What the size of this viewport characters would be if it was (0,0)-(1,1) rectangle, literally.
    /// This should be close to 1.
    /// </summary>

    public float fullSize = 1f;

    Camera mCam;

    void Start()
    {
        mCam = GetComponent<Camera>();
        if (sourceCamera == null) sourceCamera = Camera.main;
    }
    void LateUpdate () 
    {
        if(topLeft!=null&&bottomRight!=null)
        {
            if(topLeft.gameObject.activeInHierarchy)
            {
                Vector3 vec1 = sourceCamera.WorldToScreenPoint(topLeft.position);
                Vector3 vec2 = sourceCamera.WorldToScreenPoint(bottomRight.position);
                Rect rect = new Rect(vec1.x/Screen.width,vec2.y/Screen.height,(vec2.x-vec1.x)/Screen.width,(vec1.y-vec2.y)/Screen.height);
                float orthographicSize = fullSize * rect.height;

                if (rect != mCam.rect) mCam.rect = rect;
                if (mCam.orthographicSize != orthographicSize) mCam.orthographicSize = orthographicSize;
                mCam.enabled = true;
            }
            else
            {
				mCam.enabled = false;
            }
        }
    }
}
