/*
 * Orbits a camera around a look-at point from mouse input while in the free state. Middle-drag
 * pans the point in the camera's view plane, middle-drag with Alt held changes the pan and tilt
 * angles, and the scroll wheel scales the orbit distance. Update only edits these target values
 * and the _worldLookAtChange flag. spinCamera then compares them with the _current copies and
 * rebuilds the camera pose only when something differs. Nothing moves until setCamera supplies an
 * object carrying a Camera component, and assigning camInfo loads the starting point, angles and
 * distance from the config.
 */
using UnityEngine;

public class BattleCameraController : MonoBehaviour
{
    
    private const int STATE_FREE = 0;
    private const int STATE_FIRST_PERSON = 1;

    private Vector3 _mouseOldPosition;
    private bool _worldLookAtChange = false;
    /// <summary>
    /// When true, every drag snaps the look-at point back onto the y = 0 plane.
    /// </summary>
    private bool _isLockY = true;

    private GameObject cameraObj;

    private CameraConfigInfo _camInfo = null;

    private Camera cam;

    /// <summary>
    /// These are the target orbit values in degrees and world units; a tilt of 90 puts the camera
    /// straight above the look-at point.
    /// </summary>
    private float _panAngle = 0.0f;
    private float _tiltAngle = 90.0f;
    private float _distance = 50.0f;
    /// <summary>
    /// These hold the values last applied by spinCamera. The -1 start forces a rebuild on the first
    /// frame, and the camInfo setter relies on the same reset.
    /// </summary>
    private float _currentPanAngle = -1.0f;
    private float _currentTiltAngle = -1.0f;
    private float _currentDistance = -1.0f;

    private float MouseWheelSensitivity = 10f;

    private int _curState = STATE_FREE;
    private Vector3 _lookAtPosition;
    private bool eidtMode = false;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (cameraObj != null && cam != null)
        {

            if (_curState == STATE_FREE)
            {
                // We're not in gameplay so independant movement of camera allowed
                if (Input.GetMouseButton(2))
                {
                    // A jump of more than 100 pixels from the last recorded position is dropped
                    // for this frame. The camera is not moved and the recorded position is not
                    // refreshed.
                    if (Vector3.Distance(Input.mousePosition, _mouseOldPosition) > 100)
                    {
                        return;
                    }
                    Vector3 delta = Input.mousePosition - _mouseOldPosition;
                    if (!Input.GetKey(KeyCode.LeftAlt) && !Input.GetKey(KeyCode.RightAlt))
                    {
                        Vector3 vUp = cameraObj.transform.up * -delta.y;
                        Vector3 vLeft = cameraObj.transform.right * -delta.x;
                        Vector3 v = vUp + vLeft;
                        // Scaling by distance matches drag speed to zoom. At distance 50 the
                        // factor is 0.2, so a 10-pixel drag moves the point 2 units opposite to
                        // the mouse.
                        v *= _distance * 0.004f;
                        _lookAtPosition += v;
                        if (_isLockY)
                        {
                            _lookAtPosition = new Vector3(_lookAtPosition.x, 0, _lookAtPosition.z);
                        }
                    }
                    else
                    {
                        // Ten pixels of movement turn the view by 2 degrees, and neither angle is
                        // clamped.
                        _panAngle += delta.x * 0.2f;
                        // Allow viewing from under
                        _tiltAngle += -delta.y * 0.2f;
                    }
                    _worldLookAtChange = true;
                }
                else if (Input.GetAxis("Mouse ScrollWheel") != 0)
                {
                    // Zoom
                    float fScrollAmount = Input.GetAxis("Mouse ScrollWheel") * MouseWheelSensitivity; // - to zoom out, + to zoom in
                    // The step is proportional to the current distance: with a scroll axis of 0.1,
                    // a distance of 50 grows by 1 and a distance of 100 grows by 2.
                    _distance += fScrollAmount * (_distance / 50);
                    if (_distance <= 0)
                    {
                        _distance = 0;
                    }
                    _worldLookAtChange = true;
                }
                // The position is refreshed every frame, with or without a button held, so the
                // first drag frame sees only that frame's movement.
                _mouseOldPosition = Input.mousePosition;
                // Update camera position
                spinCamera();
            }
            else if (_curState == STATE_FIRST_PERSON)
            {

            }
        }

    }

    public bool LockY
    {
        get
        {
            return _isLockY;
        }
        set
        {
            _isLockY = value;
        }
    }

    /// <summary>
    /// Places the camera on a sphere around the look-at point. For example, pan 0, tilt 0 and
    /// distance 50 give an offset of (0, 0, 50), while tilt 90 gives (0, 50, 0), directly above.
    /// </summary>
    private void spinCamera()
    {
        if (_tiltAngle != _currentTiltAngle ||
            _panAngle != _currentPanAngle ||
            _distance != _currentDistance ||
            _worldLookAtChange)
        {
            _currentTiltAngle = _tiltAngle;
            _currentPanAngle = _panAngle;
            _currentDistance = _distance;

            float x = _lookAtPosition.x + (_currentDistance * Mathf.Sin(_currentPanAngle * Mathf.Deg2Rad) * Mathf.Cos(_currentTiltAngle * Mathf.Deg2Rad));
            float z = _lookAtPosition.z + (_currentDistance * Mathf.Cos(_currentPanAngle * Mathf.Deg2Rad) * Mathf.Cos(_currentTiltAngle * Mathf.Deg2Rad));
            float y = _lookAtPosition.y + (_currentDistance * Mathf.Sin(_currentTiltAngle * Mathf.Deg2Rad));

            cameraObj.transform.position = new Vector3(x, y, z);

            cameraObj.transform.LookAt(_lookAtPosition);

            _worldLookAtChange = false;
        }
    }
    private void updateCameraInfo()
    {
        if (_camInfo == null || !eidtMode)
            return;
        _camInfo.lookAtPosition = _lookAtPosition;
        _camInfo.panAngle = _panAngle;
        _camInfo.tiltAngle = _tiltAngle;
        _camInfo.distance = _distance;
    }

    public GameObject getCamera()
    {
        return cameraObj;
    }
    public void setCamera(GameObject cameObj, CameraConfigInfo info = null)
    {
        // Only reassigns the camera when the config changes or no config is passed; passing null
        // replaces the camera but keeps any config already set.
        if (camInfo != info || info == null)
        {
            cameraObj = cameObj;

            // If the object has no Camera component, cam stays null and Update does nothing.
            cam = cameraObj.GetComponent<Camera>();

            if (info != null)
            {
                camInfo = info;
            }
        }
    }
    public void setEditMode(bool flag)
    {
        eidtMode = flag;
    }
    /// <summary>
    /// The setter reads fields from the new value, so the value must not be null. It resets the
    /// applied values so that spinCamera rebuilds the pose from the loaded config.
    /// </summary>
    public CameraConfigInfo camInfo
    {
        get
        {
            return _camInfo;
        }
        set
        {
            _camInfo = value;
            _currentPanAngle = -1.0f;
            _currentTiltAngle = -1.0f;
            _currentDistance = -1.0f;
            _lookAtPosition = _camInfo.lookAtPosition;
            _panAngle = _camInfo.panAngle;
            _tiltAngle = _camInfo.tiltAngle;
            _distance = _camInfo.distance;
        }
    }
}
