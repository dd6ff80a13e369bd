/*
 * Moves the hero through the world scene from a floating joystick and reports its position. Init
 * caches the click checker, pulls the camera, hero transform and HeroView from it, and hooks the
 * joystick's drag and drag-end callbacks. Those cached references are fetched again whenever they
 * are found null. While the joystick is enabled, each drag callback turns the hero relative to the
 * camera and moves it. Update sends changed X/Z positions to the world manager every three seconds
 * and runs a once-a-second stillness check that can open a pathfinding guide for low-grade
 * players.
 */
using UnityEngine;

[RequireComponent(typeof(FloatingJoystick))]
public class WorldJoystick : MonoBehaviour
{
    /// <summary>
    /// 静止多少次检查后触发引导
    /// </summary>
    private const int TIME_TO_GUIDE = 3;
    /// <summary>
    /// 多长时间去检查一次静止不动状态
    /// </summary>
    private const float TIME_TO_CheckStand = 1;

    /// <summary>
    /// Within this class the static flag is written only by OnActivate, which keeps it equal to
    /// EnableJoystick.
    /// </summary>
    public static bool isControlByJoystick = false;

    /// <summary>
    /// 向服务端同步频率
    /// </summary>
    private const float TIME_TO_SYNC = 3;

    private Transform heroGO;
    private HeroView heroPlayerView;
    private Camera cam;

    /// <summary>
    /// Keeps the static flag and the EnableJoystick property in step, and opens the
    /// virtual-joystick guide only when switching on.
    /// </summary>
    void OnActivate(bool mChecked)
    {
        WorldJoystick.isControlByJoystick = mChecked;
        this.EnableJoystick = mChecked;
        if (mChecked)
        {
            GuideManager.Instance.ActiveGuideVirtualJoystick();
        }

    }
    
    #region 静止不动状态 检测

    /// <summary>
    /// 从WroldClickCheckScript获取数据
    /// </summary>
    void RefetchDataFromWroldClickCheck()
    {

        // Either early return leaves the earlier cached references in place, which is why every
        // caller checks them for null again afterwards.
        if (worldClickCheck == null)
        {
            return;
        }

        if (worldClickCheck.heroGO == null)
        {
            return;
        }

        cam = worldClickCheck.cam;

        heroGO = worldClickCheck.heroGO.transform;
        heroPlayerView = worldClickCheck.heroGO.GetComponent<HeroView>();
    }

    /// <summary>
    /// Stillness state: the last position CheckStandTime saw, and how many consecutive checks found
    /// it unchanged.
    /// </summary>
    private float checkStandTimeCounter = 0f;
    private int _standTime;
    private float _lastStandX;
    private float _lastStandZ;
    #endregion

    /// <summary>
    /// Must run before dragging can move the hero, since it caches the checker and wires the
    /// callbacks.
    /// </summary>
    public void Init(WorldClickChecker _wcc)
    {
        this.worldClickCheck = _wcc;
        RefetchDataFromWroldClickCheck();
        floatingJoystick = this.gameObject.GetComponent<FloatingJoystick>();

        if (floatingJoystick != null)
        {
            // Assigning with = rather than += replaces any handler already on the joystick.
            floatingJoystick.onDragEvent = JoystickMove;
            floatingJoystick.onDragEventEnd = JoystickStop;
        }
    }

    /// <summary>
    /// Seconds since the last sync; every EnableJoystick toggle sets it back to zero.
    /// </summary>
    private float timeCounter = 0f;

    private bool enableJoystick = false;
    public bool EnableJoystick
    {
        get
        {
            return this.enableJoystick;
        }

        // Every toggle sets the joystick collider and restarts the sync timer, but the stillness
        // counter is not reset.
        set
        {
            this.enableJoystick = value;

            if (floatingJoystick != null)
            {
                floatingJoystick.SetCollider(enableJoystick);
            }

            timeCounter = 0;

            // Turning off resets the joystick and clears the checker's controlling flag, then
            // returns before references are fetched again.
            if (!enableJoystick)
            { // 需要关掉摇杆
                if (floatingJoystick != null)
                {
                    floatingJoystick.ResetJoystick();
                }
                
                if (worldClickCheck != null)
                {
                	worldClickCheck.isJoystickControlling = false;
                }
                return;
            }

            if (worldClickCheck != null)
            {
               worldClickCheck.isJoystickControlling = true;
            }
            
            // Turning on fetches the hero references again, so drags act on the checker's current
            // hero.
            RefetchDataFromWroldClickCheck();
        }
    }

    private FloatingJoystick floatingJoystick = null;


    private WorldClickChecker worldClickCheck = null;

    //-----------------
    private bool moveing = false;
    /// <summary>
    /// Handler for the drag callback; the angle is in radians. It does nothing outside world UI
    /// mode, and during pause it clears the moving flag, so the first drag after the pause starts
    /// from idle.
    /// </summary>
    private void JoystickMove(float angle)
    {
        if (UIManager.Instance.UIMode != UIManager.UIState.UIState_World)
        {
            return;
        }
        if (GamePauseController.Instance.IsPause())
        {
            moveing = false;
            return;
        }
        if (heroPlayerView == null || heroGO == null)
        {
            RefetchDataFromWroldClickCheck();
            if (heroPlayerView == null || heroGO == null)
            {
                return;
            }
        }

        // Only the first drag call after a stop or pause calls StopAndIdle; later calls go
        // straight to moving.
        if (moveing == false)
        {
            moveing = true;
            heroPlayerView.StopAndIdle();
        }


        // Starting from the camera's full orientation makes the stick direction relative to the
        // view.
        Vector3 eulerAngles = cam.transform.eulerAngles;
        heroGO.eulerAngles = eulerAngles;

        // Gives a yaw offset of 90 minus the angle in degrees. At π/2 (90°) the offset is 0, so
        // the hero faces along the camera's forward; at 0 the offset is 90, so the hero turns to
        // the camera's right.
        float targetAngle = -(angle * Mathf.Rad2Deg - 90);
        heroGO.Rotate(Vector3.up, targetAngle, Space.Self);

        //保证跑动时候的旋转角度只存在于Y轴
        heroGO.eulerAngles = new Vector3(0, heroGO.eulerAngles.y, 0);

        // Once Y is zeroed, the move stays on the ground plane.
        Vector3 tempVec = heroGO.forward;
        tempVec.y = 0f;

        // Distance per frame is Speed times frame time, so the pace does not depend on frame rate.
        heroGO.Translate(tempVec * heroPlayerView.Speed * Time.deltaTime, Space.World);
        MissionGuidePathFinder.Instance.ClearNpcPath();
        heroPlayerView.PlayRunAnimation();

        //NPC恢复跟踪玩家的行为ResetWaitingTrigger
        if(WorldManager.Instance.GetNpcView() != null)
        {
            WorldManager.Instance.GetNpcView().ResetWaitingTrigger();
        }
    }

    /// <summary>
    /// Handler for drag end. It clears the moving flag before the mode and pause checks, so the
    /// next drag always starts with StopAndIdle.
    /// </summary>
    private void JoystickStop()
    {
        moveing = false;
        if (UIManager.Instance.UIMode != UIManager.UIState.UIState_World)
        {
            return;
        }
        if (GamePauseController.Instance.IsPause())
        {
            return;
        }

        // The hero transform is not used below, so a missing transform alone does not block
        // stopping while the view is enabled.
        if (heroPlayerView == null || (heroGO == null && !heroPlayerView.enabled))
        {
            RefetchDataFromWroldClickCheck();
            if (heroPlayerView == null || (heroGO == null && !heroPlayerView.enabled))
            {
                return;
            }
        }

        MissionGuidePathFinder.Instance.ClearNpcPath();
        heroPlayerView.StopAndIdle();

        //NPC恢复跟踪玩家的行为ResetWaitingTrigger
        if (WorldManager.Instance.GetNpcView() != null)
        {
            WorldManager.Instance.GetNpcView().ResetWaitingTrigger();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Both timers advance only while the joystick is enabled.
        if (!enableJoystick)
        {
            return;
        }

        timeCounter += Time.deltaTime;

        if (timeCounter >= TIME_TO_SYNC)
        {
            // Sets the counter to minus the overshoot: with 3.02 accumulated it becomes -0.02, so
            // the next sync comes 3.02 seconds later.
            timeCounter = TIME_TO_SYNC - timeCounter;
            SyncWithServer();
        }

        checkStandTimeCounter += Time.deltaTime;

        if (checkStandTimeCounter >= TIME_TO_CheckStand)
        {
            // Same handling of the counter as above, on a one-second period.
            checkStandTimeCounter = TIME_TO_CheckStand - checkStandTimeCounter;
            CheckStandTime();
        }
    }
    //记录最近一次同步到服务端的位置
    private float _lastX;
    private float _lastZ;
    /// <summary>
    /// Sends only when X or Z differs exactly from the last values sent; height is ignored, and
    /// _lastX and _lastZ start at zero.
    /// </summary>
    void SyncWithServer()
    {
        if (heroPlayerView == null || heroGO == null)
        {
            RefetchDataFromWroldClickCheck();
            if (heroPlayerView == null || heroGO == null)
            {
                return;
            }
        }

        float x = heroGO.position.x;
        float z = heroGO.position.z;

        if (_lastX != x || _lastZ != z)
        {
            _lastX = x;
            _lastZ = z;
            WorldManager.Instance.PlanWalk(x, z);
        }
    }

    /// <summary>
    /// 检查由摇杆控制的静止时间
    /// </summary>
    void CheckStandTime()
    {
        // 获取在摇杆模式下当前摇杆对应的角色的坐标
        if (heroPlayerView == null || heroGO == null)
        {
            RefetchDataFromWroldClickCheck();
            if (heroPlayerView == null || heroGO == null)
            {
                return;
            }
        }

        // A check that sees a new position resets the count, and each later unchanged check adds
        // one. With a limit of 3, the guide fires on the fourth unchanged check, about four
        // seconds after the hero stops.
        float x = heroGO.position.x;
        float z = heroGO.position.z;
        if (_lastStandX != x || _lastStandZ != z)
        {
            _lastStandX = x;
            _lastStandZ = z;
            _standTime = 0;
        }
        else
        {
            _standTime++;
        }

        // In the first scene a single unchanged check jumps the count to 4, which is above the
        // limit, so the guide fires after one still second.
        if (WorldManager.Instance.InFirstScene() && _standTime > 0)
        {
            _standTime = 4;
        }

        if (_standTime > TIME_TO_GUIDE)
        {
            // Resetting the count means that after a guide fires, a further run of unchanged
            // checks is needed before the next one.
            _standTime = 0;
            //静止不动状态下，15级以下需要弹出任务寻路的引导提示（15 这个等级写死到程序里面了， 如果策划修改这个等级需要修改下面的 等级值）
            if (PlayerModel.Instance.GetPlayer().grade < 15 && !ModuleManager.Instance.IsAndModuleOpen() 
                && !PointToGameObject.Instance.HasPointTo())
            {
                GuideManager.Instance.ActiveGuideMissionPathFinder();
            }
        }
    }
}
