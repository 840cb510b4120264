using UnityEngine;

/// <summary>
// This script should be attached to a viewport camera.
// The script will adjust its position and size based on the specified target's position and size.
// </summary>

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// Camera that renders the scene normally, without cropping or viewport modification.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// Transform that will act as a viewport cropping region for the normal camera.
    /// </summary>

    public Transform topLeft, bottomRight;

    /// <summary>
    /// This camera's size would be used if rect restriction wasn't being used.
    /// </summary>
    
    public float fullSize = 1.0f;

    Camera mCam;
	
	void Start ()
    {
        mCam = GetComponent<Camera>();
        // Falls back to the main camera when no source camera is assigned.
        if (sourceCamera == null) sourceCamera = Camera.main;
    }
    
    void LateUpdate ()
    {
        if (topLeft != null && bottomRight != null)
        {
            var point1 = sourceCamera.WorldToScreenPoint(topLeft.position);
            var point2 = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen y grows upward, so the bottom-right corner gives the rect origin. With a
            // 1000x500 screen, point1 (100,400) and point2 (300,100), this gives (0.1, 0.2, 0.2,
            // 0.6).
            var rect = new Rect(point1.x / Screen.width,
                                point2.y / Screen.height,
                               (point2.x - point1.x) / Screen.width,
                               (point1.y - point2.y) / Screen.height);

            // If the rect is different, update it
            var size = fullSize * rect.height;
            // Assign only on change, since this runs every frame.
            if (rect != mCam.rect) mCam.rect = rect;
            // Scales with rect height, so fullSize 1 and height 0.6 give 0.6.
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
