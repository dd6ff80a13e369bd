/*
 * Places a camera object on a sphere around a look-at point, set by pan, tilt and distance, and
 * switches between camera configurations when the scene or view changes. setCamera stores the
 * config it is given and then takes one of three paths: it switches right away on scene entry,
 * pauses and fades out before switching one second later, or hands off to switchCamera.
 * switchCamera either follows heroGO through cameraMove, snaps to the new view, or starts a timed
 * glide. Update moves that glide forward with SlerpCamera and then applies the values with
 * spinCamera. Nothing runs in Update until setCamera has assigned cameraObj and cam.
 */
using UnityEngine;

/// <summary>
/// 改過一版， 地圖editor先不考慮。
/// 在遊戲一開始，只要指定 cameraObj，heroGO，指定完就會自動做完初始化。
/// 正常情形下  heroGO不要改變他的transform，都是在變化cameraObj.transform及搭配camera.lookAt, 透過 Update()來去呼叫 spinCamera, SlerpCamera。
/// </summary>
public class CameraController : MonoBehaviour
{
	private float _distance = 500f;		
	private float _panAngle = 0f;
	private float _tiltAngle = 90f;		// degrees of tilt vertical
	/// <summary>
	/// Holds the pan, tilt and distance that spinCamera last applied. Setting them to -1 makes them
	/// differ from the live values, so the next spinCamera call rebuilds the transform.
	/// </summary>
	private float _currentPanAngle = -1f;
	private float _currentTiltAngle = -1f;
	private float _currentDistance = -1f;
	private Vector3 _mouseOldPosition;
	/// <summary>
	/// Makes spinCamera reposition the camera even when pan, tilt and distance are unchanged but
	/// the look-at point has moved.
	/// </summary>
	private bool _worldLookAtChange = false;
    private GameObject cameraObj = null;
    private Camera cam = null;
    private CameraConfigInfo _camInfo;
    public CameraConfigInfo camInfo
    {
        get
        {
            return _camInfo;
        }
        set
        {
            // A non-null config overwrites the look-at point, pan, tilt and distance. Null keeps
            // the current values but still clears the caches. CleanCamera uses null, so the next
            // setCamera call with any config gets past the camInfo != info check.
            _camInfo = value;

            // 重設一下, 不然有可能某參數有殘值, 此惡在做這部會重run一次.
            _currentPanAngle = -1f;
            _currentTiltAngle = -1f;
            _currentDistance = -1f;

            if(_camInfo != null)
            {
                _lookAtPosition = _camInfo.lookAtPosition;
                _panAngle = _camInfo.panAngle;
                _tiltAngle = _camInfo.tiltAngle;
                _distance = _camInfo.distance;
            }
        }
    }

    public CameraMove          cameraMove;
    public GameObject          heroGO;
    public CameraShake         cameraShake;
    /// <summary>
    /// Keeps the pending config and trigger between setCamera and the delayed fadeIn, so fadeIn and
    /// StopDoingFade can switch to the same target.
    /// </summary>
    private CameraConfigInfo   switchCameraConfigInfo = null;
    private CameraTriggerInfo  switchCameraTriggerInfo = null;
    private bool               _doingFade = false;

	// Use this for initialization
    void Start()
    {
    }

	
	// Update is called once per frame
    void Update()
    {
        if(cameraObj != null && cam != null)
        {
            // spinCamera only runs during a glide; at other times switchCamera places the camera
            // directly. On the frame a glide ends, StopCameraSlerp resets the caches, so
            // spinCamera still applies the final values.
            if(cameraSlerp == true)
            {
            	SlerpCamera();
                spinCamera();
            }

            if(cameraShake != null && cameraShake.CameraShakeRunning == true)
            {
                cameraShake.UpdatePostionAndRotation();
            }
        }
    }

    public GameObject getCamera()
    {
        return cameraObj;
    }

    public void CleanCamera()
    {
        this.camInfo = null;
    }

    /// <summary>
    /// setCamera一定是在地圖開始後做的。
    /// 先做cameraSetting, 可以設定cameraConfig.　 這是一次性的, 這個做好後, 就不會在去改COnfig內容, 但有些參數可能再做第二次變化, 因此有更新到config上. 如pan ,tilt, distance.
    /// 
    /// </summary>
    /// <param name="cameObj"></param>
    /// <param name="info"></param>
    /// <param name="triggerInfo"></param>
    public void setCamera(GameObject cameObj, CameraConfigInfo info = null, CameraTriggerInfo triggerInfo = null, bool enterScene = false)
    {
        _doingFade = false;
        // Ends any glide in progress by jumping to its end values, so the new switch starts from a
        // settled camera.
        StopCameraSlerp();

        // This is a reference comparison. Passing the config that is already active skips the
        // switch and only resumes play.
        if(camInfo != info)
        {
            cameraObj = cameObj;
            cam = cameObj.GetComponent<Camera>();
            cameraShake = CameraShake.Instance;

            if(info != null)
            {
                switchCameraConfigInfo = info;
                switchCameraTriggerInfo = triggerInfo;
            }

            // In STORY mode enterScene is forced off, so switchCamera may glide instead of
            // snapping.
            if(enterScene == true)
            {
            	if(UIManager.Instance.UIMode == UIManager.UI_MODES.STORY)
                {
                    enterScene = false;
                }

            	GamePauseController.Instance.Play();
                switchCamera(switchCameraConfigInfo, switchCameraTriggerInfo, enterScene);

            }
            else if(switchCameraConfigInfo.movieFrameTime == 0)
            {///<summary>
            /// 純粹改變grid的場景(含Lobby有做)，直接切過去就好。
            /// </summary>
                cameraMove.enabled = false;
                // The game stays paused for the one second before fadeIn runs. The 0.6-second
                // fade-out only plays when NPC triggers are enabled and the UI is unlocked.
                GamePauseController.Instance.Pause();

                PlayerView.StopStepSound();

                if(NpcView.EnableTrigger == true && UIManager.UILOCK == false) 
                    AppUtils.FadeOut(null, string.Empty, 0.6f);

                _doingFade = true;
                // _doingFade marks the pending Invoke, so StopDoingFade can cancel it and switch
                // immediately.
                Invoke("fadeIn", 1f);
            }
            else
            {///<summary>
            /// switch View(同世界轉換)且有做攝影機方位改變，可能會有攝影機旋轉的動作，看有沒有slerp設定時間。
            /// </summary>
                switchCamera(switchCameraConfigInfo, switchCameraTriggerInfo);
            }
        }
        else
        {
        	GamePauseController.Instance.Play();
        }
    }

    void fadeIn()
    {
        _doingFade = false;

        GamePauseController.Instance.Play();

        if(NpcView.EnableTrigger == true && UIManager.UILOCK == false)
            AppUtils.FadeIn(null, 0.6f);

        switchCamera(switchCameraConfigInfo, switchCameraTriggerInfo);
    }

    public void StopDoingFade()
    {
        if(_doingFade == true)
        {
            // CancelInvoke with no name cancels every pending Invoke on this behaviour, including
            // a queued GotoNextNpc.
            CancelInvoke();
            _doingFade = false;
            GamePauseController.Instance.Play();

            // Unlike fadeIn, this fades in without checking the trigger or UI lock.
            AppUtils.FadeIn(null, 0.6f);
            switchCamera(switchCameraConfigInfo, switchCameraTriggerInfo);
        }
    }

    /// <summary>
    /// 會先確認camera設定是否有自行改變camera方向. 沒有的話, lookAt就塞CameraManager.heroGO.transform.position,　
    /// 或撡cameraMove.Follow. 若有的話就會設定目的地lookAt, info.lookAtPosition. 設定旋轉方位, pan, tilt, distance.　設定移動時間.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="triggerInfo"></param>
    private void switchCamera(CameraConfigInfo info, CameraTriggerInfo triggerInfo, bool enterScene = false)
    {/// 不同世界轉換應該不支援變天候
        if(UIManager.Instance.UIMode != UIManager.UI_MODES.STORY)
            WeatherController.Instance.IgnoreWeather(info.overpassWeather);

        if(heroGO != null) 
        {
            // A spawn point of Vector3.zero counts as no spawn point: the hero just stops and
            // idles in place.
            if((triggerInfo != null) && (triggerInfo.initPersonPoint != Vector3.zero))
            {
                heroGO.GetComponent<PlayerView>().StopWalk(triggerInfo.initPersonPoint);
                WorldManager.Instance.VerifyWalk(triggerInfo.initPersonPoint.x, triggerInfo.initPersonPoint.z, WorldView.CurrentCameraId);
                NpcView.EnableTrigger = true;
            }
            else
            {
                heroGO.GetComponent<PlayerView>().StopAndIdle();
            }

            // Asks for the next NPC half a second after the hero has been stopped.
            Invoke("GotoNextNpc", 0.5f);
        }

        Transform transform = cameraObj.transform;
        _worldLookAtChange = true;

        // Assigning through the camInfo setter copies the config's angles and distance. The
        // look-at point is then replaced by the hero's position, so the camera starts centred on
        // the hero.
        if(info.follow == true)
        {
            /// 這裡直接改變config的內答, 之後變化方向，就會存進來。
            camInfo = info;
            _lookAtPosition =  heroGO.transform.position;
            cameraMove.enabled = true;
            cameraMove.Follow(heroGO.transform);
            cameraMove.UpdateNow();
            transform.position = GetCameraPosition(_lookAtPosition, _tiltAngle, _panAngle, _distance);
            transform.LookAt(_lookAtPosition);
        }
        else
        {
            cameraMove.target = null;
            cameraMove.followTarget = false;

            /// 不開啓動畫播出(下面的cameraSlerp，會有特效).
            if((info.movieFrameTime == 0) || (enterScene == true))
            {
                /// 這裡直接改變config的內答, 之後變化方向，就會存進來。
                camInfo = info;
                transform.position = GetCameraPosition(_lookAtPosition, _tiltAngle, _panAngle, _distance);
                transform.LookAt(_lookAtPosition);
            }
            else
            {
                // The glide starts from the current values. camInfo is recorded without resetting them.
                BeginCameraSlerp(info.lookAtPosition, info.tiltAngle, info.panAngle, info.distance, info.movieFrameTime);
                _camInfo = info;
            }
        }
    }

    /// <summary>
    /// Uses spherical coordinates, where tilt is elevation above the horizontal plane and pan is
    /// the angle around the world Y axis. For example, tilt 90 and distance 500 gives cos 0, so the
    /// camera sits 500 units directly above the look-at point. Pan 0 and tilt 0 puts it 500 units
    /// along +Z at the same height.
    /// </summary>
    private Vector3 GetCameraPosition(Vector3 lookAtPosition, float tilt, float pan, float distance)
    {
        // Horizontal pan
        float x = lookAtPosition.x + distance * Mathf.Sin(pan * Mathf.Deg2Rad) * Mathf.Cos(tilt * Mathf.Deg2Rad);

        // Horizontal height
        float y = lookAtPosition.z + distance * Mathf.Cos(pan * Mathf.Deg2Rad) * Mathf.Cos(tilt * Mathf.Deg2Rad);

        // Vertical tilt of camera
        float z = lookAtPosition.y + distance * Mathf.Sin(tilt * Mathf.Deg2Rad);

        // The local y holds the world Z offset and the local z holds the height, which is why they
        // are swapped here.
        return new Vector3(x, z, y);
    }

    bool cameraSlerp = false;
    Vector3 beginPosition;
    Vector3 endPosition;
    float beginTilt;
    float endTilt;
    float beginPan;
    float endPan;
    float beginDistance;
    float endDistance;
    float beginTime;
    float moveTime;

    Vector3 _lookAtPosition;
    private void BeginCameraSlerp(Vector3 lookAtPosition, float tilt, float pan, float distance, float time)
    {
        cameraSlerp = true;

        // The glide starts from the look-at point the camera currently uses.
        beginPosition = new Vector3(_lookAtPosition.x, _lookAtPosition.y, _lookAtPosition.z);
        endPosition = lookAtPosition;

    	beginTilt = _tiltAngle;
        endTilt = tilt;

        beginPan = _panAngle;
        endPan = pan;

        beginDistance = _distance;
        endDistance = distance;

        beginTime = Time.time;
        moveTime = time;
    }

    private void StopCameraSlerp()
    {
        if(!cameraSlerp)return;

        cameraSlerp = false;

        _currentPanAngle = -1f;
        _currentTiltAngle = -1f;
        _currentDistance = -1f;

        // Jumps straight to the end values whether or not the glide's time has run out.
        _lookAtPosition = endPosition;
        _tiltAngle = endTilt;
        _panAngle = endPan;
        _distance = endDistance;
    }

    private void SlerpCamera()
    {
        if(!cameraSlerp) return;

        float time = Time.time - beginTime;

        if(time < moveTime)
        {
            // rate runs from 0 to 1. With moveTime 2 and 0.5 seconds elapsed, rate is 0.25, so a
            // pan going from 0 to 90 becomes 22.5. Vector3.Slerp treats both points as directions
            // from the world origin, so the look-at point moves along an arc around the origin.
            float rate = time / moveTime;
            _lookAtPosition = Vector3.Slerp(beginPosition, endPosition, rate);

            // Clearing the caches makes spinCamera reapply the interpolated values every frame of
            // the glide.
            _currentPanAngle = -1f;
            _currentTiltAngle = -1f;
            _currentDistance = -1f;

            _tiltAngle = (1f - rate) * beginTilt + rate * endTilt;
            _panAngle = (1f - rate) * beginPan + rate * endPan;
            _distance = (1f - rate) * beginDistance + rate * endDistance;
        }
        else
        {
            StopCameraSlerp();
        }

    }

    private void spinCamera()
    {
        // Rebuilds the position and orientation only when something has changed since the last
        // time they were applied.
        if (_tiltAngle != _currentTiltAngle || _panAngle != _currentPanAngle || _distance != _currentDistance || _worldLookAtChange == true) {
            _currentTiltAngle = _tiltAngle;
            _currentPanAngle = _panAngle;
            _currentDistance = _distance;

            cameraObj.transform.position = GetCameraPosition(_lookAtPosition, _tiltAngle, _panAngle, _distance);
            _worldLookAtChange = false;
            cameraObj.transform.LookAt(_lookAtPosition);
        }
    }

    void GotoNextNpc()
    {
        // Only asks the path finder for the next NPC when triggers are enabled and the UI is
        // unlocked. This is the same condition that gates the fades.
        if(NpcView.EnableTrigger == true && UIManager.UILOCK == false) 
        {
            MissionGuidePathFinder.Instance.GotoNextNpc();
        }
    }

    private void StartIOCcamUpdate()
    {
    }

    private void StopIOCcamUpdate()
    {
    }

	public void setEditMode(bool flag)
	{
	}
}
