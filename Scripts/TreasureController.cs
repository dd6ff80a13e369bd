/*
 * Drives the on-screen guide for the treasure map currently in use. SetTreasure loads the
 * treasure's scene and target, registers it with TreasureManager and shows the widget. Each frame,
 * Update checks that the hero is in the treasure's scene, sets blink speed, label and distance
 * text from how far the hero stands outside the treasure radius, and reports a pointer angle. The
 * dig and shortcut handlers send server requests whose success handlers drop the item and call
 * Reset, which hides the widget. A pack update that no longer holds the item does the same.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using cn.gecko.player.msg;
using com.obrevel.xy.modules.treasure.data;
using com.obrevel.xy.modules.treasure.dto;

using UnityEngine;
using com.obrevel.xy.services;

public class TreasureController : MonoBehaviour
{
    public const string SoundPath = "sound_UI/TreasureBeep";

    #region public delegate methods

    /// <summary>
    /// angle_ is the screen-space pointer angle in degrees from CalcAngle. shouldRotate_ turns
    /// false once the hero is within the treasure radius.
    /// </summary>
    public delegate void OnTreasureAngleUpdate(float angle_, bool shouldRotate_);
    public OnTreasureAngleUpdate onTreasureAngleUpdate;

    public delegate void OnTreasureDistanceDescriptionNotify(string description_);
    public OnTreasureDistanceDescriptionNotify onTreasureDistanceDescriptionNotify;

	#endregion

    public UILabel _treasureSceneName;
    public UISprite _treasureSprite;
    public TreasureGuide _treasureGuide;
    public UITweenCustomAnimation _customAnimation;

    /// <summary>
    /// These are the endpoints the sprite colour moves between as the ping-pong tween runs.
    /// </summary>
    public Color _fromColor = Color.white;
    public Color _toColor = Color.yellow;

    private bool mSoundPlaying = false;
    private AudioObject mAudioObject;

    // 正在使用的藏宝图
    private long mItemUniqueId = -1;      // 物品的唯一ID
    private int mTreasureId = -1;
    private string mSceneName = string.Empty;
    private string mParentSceneName = string.Empty;
    private int mSceneId = -1;
    /// <summary>
    /// mTargetX and mTargetZ hold the target's world x and z, taken from the treasure's x and y.
    /// </summary>
    private int mTargetX;
    private int mTargetZ;
    /// <summary>
    /// Radius in world units within which digging is allowed.
    /// </summary>
    private int mRadius = -1;

    // 当前场景位置
    private Transform mPlayerTrans;
    private Camera mCamera;

    public static TreasureController Instance { get; set; }

	void Awake()
	{
		// A later instance only logs and leaves itself unwired, so the callbacks and pack
		// subscription belong to the first instance.
		if (TreasureController.Instance != null)
		{
			Debug.LogError("There must be only one instance");
			return;
		}		
		TreasureController.Instance = this;

        this._customAnimation.onFinished = this.OnCustomAnimationFinished;
        this._customAnimation.OnCustomTweenAnimationUpdate = this.OnCustomAnimationUpdate;
        this._customAnimation.style = UITweener.Style.PingPong;
        this._customAnimation.method = UITweener.Method.Linear;

        // This handler is removed again in OnDestroy. A new delegate for the same method compares
        // equal, so that removal matches this subscription.
        PacketModel.Instance.OnPacketItemUpDate += new PacketModel.OnPacketItemUpDateDelegate(OnPacketItemUpDate);

        // The widget starts hidden with the tween stopped until SetTreasure activates it.
        CancelAnimation();
        NGUITools.SetActive(gameObject, false);
    }

    void OnDisable()
    {
    }

	void OnDestroy()
	{
		if(TreasureController.Instance == this)
		{
			TreasureController.Instance = null;
            PacketModel.Instance.OnPacketItemUpDate -= new PacketModel.OnPacketItemUpDateDelegate(OnPacketItemUpDate);
		}
	}

    #region Callbacks

    /// <summary>
    /// 当一个物品被消耗，校验背包中藏宝图是否还存在
    /// </summary>
    void OnPacketItemUpDate()
    {
        // Scans the pack for the item's unique id in string form; if the id is missing, the item
        // is treated as used up. While no treasure is active, Reset returns without changing
        // anything.
        List<PackItemDto> allData = PacketModel.Instance.getData();
        string itemUniqueIdString = mItemUniqueId.ToString();
        for (int i = 0, to = allData.Count; i < to; i++)
        {
            PackItemDto item = allData[i];
            if (item.uniqueId == itemUniqueIdString)
            {
                return;
            }
        }
        
        TreasureManager.Instance.RemoveUsedTreasure(mItemUniqueId.ToString());
        Reset();
    }

    #endregion

    public bool SetTreasure(long itemUniqueId_, int treasureId_)
    {
        // An unknown treasure id shows a tip and returns false without touching any state.
        Treasure treasure = DataCache.getDtoByCls<Treasure>(treasureId_);
        if (treasure == null)
        {
            GameDebuger.Log("treasure == null, the id is " + treasureId_, true);

            TipManager.AddRedTip(I18nMessagesManager.gettext("藏宝图无效"));
            return false;
        }

        // 使用已使用藏宝图列表中的藏宝图
        TreasureManager.Instance.AddUsedTreasure(itemUniqueId_.ToString(), treasureId_);
        // TreasureManager keeps an earlier using entry if one is still set, so it only takes this
        // one after Reset has cleared the previous one.
        TreasureManager.Instance.SetTreasureToUsing(itemUniqueId_.ToString(), treasureId_);

        mSceneName = treasure.scene.name;
        if (treasure.scene.provinceMap != null)
        {
            mParentSceneName = treasure.scene.provinceMap.name;
        }
        else
        {
            mParentSceneName = string.Empty;
        }
        
        _treasureSceneName.text = mSceneName;

        // This check runs before mItemUniqueId is overwritten. Only the first activation shows the
        // widget and repositions its table; later calls just swap the target.
        if (mItemUniqueId == -1)
        {
            NGUITools.SetActive(gameObject, true);
            RefreshTable();
        }
        mItemUniqueId = itemUniqueId_;
        mTreasureId = treasureId_;
       
        mSceneId = treasure.sceneId;
        mTargetX = treasure.x;
        mTargetZ = treasure.y;
        mRadius = treasure.radius;

        return true;
    }

    private bool SameScene()
    {
        WorldModel worldModel = WorldManager.Instance.getWorldModel();
        if (worldModel == null)
        {
            // The check fails when the world model or scene data is missing, as well as when the
            // scene id differs.
            return false;
        }
        com.obrevel.xy.modules.scene.dto.SceneDto sceneDto = worldModel.GetSceneDto();
        if (sceneDto == null)
        {
            return false;
        }
        int sceneId = sceneDto.id;
        if (sceneId != mSceneId)
        {
            return false;
        }
        
        return true;
    }

    private bool CheckScene()
    {
        // 检测当前场景是否存在藏宝图
        if (!SameScene())
        {
            return false;
        }

        if (mPlayerTrans == null)
        {
            GameObject player = WorldManager.Instance.GetHeroView();
            if (player != null)
            {
                mPlayerTrans = player.transform;
            }
        }
        // A missing hero leaves mPlayerTrans null, so the check fails and is retried next frame.
        if (mPlayerTrans == null)
        {
            return false;
        }

        if (mCamera == null)
        {
            mCamera = LayerManager.Instance.getWorldCamera();
        }
        if (mCamera == null)
        {
            return false;
        }

        return true;
    }

    private void CancelAnimation()
    {
        if (this._customAnimation.enabled)
        {
            this._customAnimation.Play(true);//在Hero被挖没后需要播放一次，以保证动画中的颜色不会残留
            this._customAnimation.Reset();
            // Disabling marks the tween as stopped, which lets PlayerAnimation start it again.
            this._customAnimation.enabled = false;
        }
    }

    private void PlayerAnimation(float duration)
    {
        // 播放闪烁动画
        if (!this._customAnimation.enabled)
        {
            this._customAnimation.Play(true);
        }
        this._customAnimation.duration = duration;
    }

    private void OnCustomAnimationFinished(UITweener tweener_)
    {
        GameDebuger.Log("the animation is finished", true);
    }

    private void OnCustomAnimationUpdate(float factor, bool isFinished)
    {
        // factor runs from 0 to 1 and back under the ping-pong style.
        this._treasureSprite.color = Color.Lerp(this._fromColor, this._toColor, factor);
    }

    void Update()
    {
        if (!CheckScene())
        {
            CancelAnimation();
            _treasureGuide.Hide();
            return;
        }

        // Both points share the hero's height, so distance and angle depend only on x and z.
        float planeHeight = mPlayerTrans.position.y;
        Vector3 playerPos = new Vector3(mPlayerTrans.position.x, planeHeight, mPlayerTrans.position.z);
        Vector3 targetPos = new Vector3(mTargetX, planeHeight, mTargetZ);

        bool shouldRotate = CheckDistance(playerPos, targetPos);

        // 设置转动角度
        if (onTreasureAngleUpdate != null)
        {
            float angle = CalcAngle(playerPos, targetPos);
            onTreasureAngleUpdate(angle, shouldRotate);
        }
    }

    private bool CheckDistance(Vector3 playerWorldPos, Vector3 targetWorldPos)
    {
        float x = targetWorldPos.x - playerWorldPos.x;
        float y = targetWorldPos.z - playerWorldPos.z;
        float dist = Mathf.Sqrt(x * x + y * y);
        // surplus is the distance left outside the treasure radius, and it picks one of five bands
        // for blink duration, text and label. For example, a hero at (0, 0), a target at (30, 40)
        // and radius 10 give distance 50 and surplus 40, so the duration-10 band applies. A
        // surplus at or below 0 means arrival, a 0.2 duration and no further rotation.
        float surplus = dist - mRadius;

        float duration = 1f;
        bool shouldRotate = true;   // 是否继续呈现转向操作
        string description = string.Empty;
        bool hasArrivedPos = false;

        if (surplus > 45f)
        {
            duration = 15f;
            description = I18nMessagesManager.gettext("距藏宝点 很远");

        }
        else if (surplus > 20f && surplus <= 45f)
        {
            duration = 10f;
            description = I18nMessagesManager.gettext("距藏宝点 较远");
        }
        else if (surplus > 10f && surplus <= 20f)
        {
            duration = 5f;
            description = I18nMessagesManager.gettext("距藏宝点 较近");
        }
        else if (surplus > 0 && surplus <= 10f)
        {
            duration = 2;
            description = I18nMessagesManager.gettext("距藏宝点 很近");
        }
        else
        {
            duration = 0.2f;
            shouldRotate = false;
            description = I18nMessagesManager.gettext("已到达藏宝点");
            hasArrivedPos = true;
        }

        // UI
        if (!hasArrivedPos)
        {
            _treasureSceneName.text = mSceneName;
        }
        else
        {
            // Once the hero has arrived, the label shows a separate localized text instead of the
            // scene name.
            _treasureSceneName.text = I18nMessagesManager.gettext("挖宝");
        }

        if (onTreasureDistanceDescriptionNotify != null)
        {
            onTreasureDistanceDescriptionNotify(description);
        }

        PlayerAnimation(duration);

        return shouldRotate;
    }

    private void Reset()
    {
        // Does nothing when no treasure is active. Otherwise it clears TreasureManager's using
        // entry, restores the sentinels and hides the widget and guide.
        if (mItemUniqueId != -1)
        {
            Debug.Log("Reset");
            TreasureManager.Instance.ClearUsingTreasure();
            mItemUniqueId = -1;
            mTreasureId = -1;
            mSceneName = string.Empty;
            mParentSceneName = string.Empty;
            mSceneId = -1;
            mTargetX = -1;
            mTargetZ = -1;
            mRadius = -1;

            NGUITools.SetActive(gameObject, false);
            _treasureGuide.Hide();
        }
    }

    #region picture event

    private void OnDigUpTreasureButtonClicked()
    {
        if (mItemUniqueId != -1)
        {
            int curSceneId = WorldManager.Instance.getWorldModel().GetSceneDto().id;
            // In another scene, only a tip describing where the treasure lies is shown.
            if (curSceneId != mSceneId)
            {
                GameDebuger.Log(string.Format("current scene id = {0},mScene id = {1}", curSceneId, mSceneId), true);

                Treasure treasure = DataCache.getDtoByCls<Treasure>(mTreasureId);
                string treasureDescription = TreasureTipGroup.GetTreasureDescription(treasure);
                TipManager.AddGreenTip(I18nMessagesManager.gettext("宝藏在") + treasureDescription);
                return;
            }

            // mPlayerTrans is the hero transform cached by CheckScene during Update.
            Vector3 playerWorldPos = mPlayerTrans.position;
            // Coordinates are truncated toward zero for the request.
            int playerX = (int)playerWorldPos.x;
            int playerY = (int)playerWorldPos.z;

            Vector2 playerPos = new Vector2(playerWorldPos.x, playerWorldPos.z);
            Vector2 mPos = new Vector2(mTargetX, mTargetZ);
            Vector2 delta = playerPos - mPos;
            // Comparing squared lengths avoids a square root, and the edge counts as inside. For
            // example, an offset of (3, 4) with radius 5 gives 25, which is not greater than 25,
            // so digging proceeds.
            float sqrRadius = mRadius * mRadius;
            if (delta.sqrMagnitude > sqrRadius)
            {
                // Outside the radius, the guide is shown and no request is sent.
                _treasureGuide.Show();
                return;
            }

            GeneralRequest @event = TreasureService.digTreasure(mItemUniqueId.ToString(), playerX, playerY);
            ServiceRequestAction.requestServer(@event, I18nMessagesManager.gettext("挖宝中..."), OnDigUpTreasureSuccessed);
        }
    }

    private void OnTTYButtonClicked()
    {
        if (mItemUniqueId != -1)
        {
            com.obrevel.xy.modules.scene.data.SceneMap currentSceneMap = DataCache.getDtoByCls<com.obrevel.xy.modules.scene.data.SceneMap>(WorldManager.Instance.getWorldModel().GetSceneDto().id);

            // The required item's id comes from static config, and a count of zero stops the
            // action with a tip.
            int eyeStoneId = AppUtils.GetStaticConfigValue(1116, 0);

            if (PacketModel.Instance.getPropNumByID(eyeStoneId) == 0)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("需要天眼石"));
                return;
            }

            // Scene types 3 and 7 are refused.
            if (currentSceneMap.sceneType == 3 || currentSceneMap.sceneType == 7)
            {
                TipManager.AddRedTip(I18nMessagesManager.gettext("当前场景不能使用天眼石"));

                return;
            }

            //主角立即停下来
            GameObject heroGameObject = WorldManager.Instance.GetWorldView().GetHeroView();
            if (heroGameObject != null)
            {
                // Sends the hero's current position as the walk target so the hero stops before
                // the request.
                WorldManager.Instance.VerifyWalk(heroGameObject.transform.position.x, heroGameObject.transform.position.z, WorldView.CurrentCameraId);
            }

            GeneralRequest @event = TreasureService.shortCut(mItemUniqueId.ToString());
            ServiceRequestAction.requestServer(@event, "short cutting!", OnTTYSuccessed);
        }
    }

    private void OnDigUpTreasureSuccessed(GeneralResponse response_)
    {
        TreasureResultDto treasDataDto = response_ as TreasureResultDto;
        //treasDataDto.type:
        //INIT(0, "初始化"),
        //SAFETY(1, "安全挖到"),
        //MONSTER(2, "挖到怪物"),
        //GROUP(3, "挖到组队"),
        //CRIT(4, "暴击"),
        //COMMON(5, "一般情况");
        HandleTreasureEvent(treasDataDto.type);
        // This runs before Reset because Reset sets mItemUniqueId to -1.
        TreasureManager.Instance.RemoveUsedTreasure(mItemUniqueId.ToString());
        Reset();
    }

    private void OnTTYSuccessed(GeneralResponse response_)
    {
        TreasureResultDto treasDataDto = response_ as TreasureResultDto;
        //treasDataDto.type:
        //INIT(0, "初始化"),
        //SAFETY(1, "安全挖到"),
        //MONSTER(2, "挖到怪物"),
        //GROUP(3, "挖到组队"),
        //CRIT(4, "暴击"),
        //COMMON(5, "一般情况");
        HandleTreasureEvent(treasDataDto.type);
        // Same order as the dig handler: remove the item first, then Reset.
        TreasureManager.Instance.RemoveUsedTreasure(mItemUniqueId.ToString());
        Reset();
    }

    private void HandleTreasureEvent(int type)
    {
        // Only type 2 shows a guard tip, and types 1, 3 and 4 show nothing. Any other value,
        // including 0 and 5, shows the red tip.
        switch (type)
        { 
            case 1:
                break;
            case 2:
                TipManager.AddGreenTip(I18nMessagesManager.gettext("出现宝藏守卫"));
                Debug.Log(I18nMessagesManager.gettext("出现宝藏守卫"));
                break;
            case 3:
                break;
            case 4:
                break;
            default:
                TipManager.AddRedTip(I18nMessagesManager.gettext("宝藏被别人挖走了"));//This treasure is not avaiable
                Debug.Log(I18nMessagesManager.gettext("宝藏被别人挖走了"));
                break;
        }
    }

    #endregion

    #region 旋转指针

    // 计算方向指针角度
    /// playerPos_: 角色世界坐标
    /// targetWorldPos_ ：藏宝图世界坐标
	private float CalcAngle(Vector3 playerWorldPos_, Vector3 targetWorldPos)
	{
        // Projects both points to pixel coordinates with y growing downward, then takes atan2 of
        // the player-minus-target offset shifted by 180. A target straight above the player on
        // screen gives an offset of (0, positive) and atan2 0, so the result is 180. A target
        // straight to the right gives (negative, 0) and -90, so the result is 90.
        Rect playerScreenPos = GetScreenPoint(playerWorldPos_);

        Rect targetScreenPos = GetScreenPoint(targetWorldPos);

        float x = playerScreenPos.x - targetScreenPos.x;
		float y = playerScreenPos.y - targetScreenPos.y;

		float radian = Mathf.Atan2(x, y);
		float degree = radian * Mathf.Rad2Deg;

		return 180f + degree;
	}

    private Rect GetScreenPoint(Vector3 worldPos_)
    {
        Vector3 viewportPoint = mCamera.WorldToViewportPoint(worldPos_);
        // For points behind the camera (z below 0), the viewport x and y are negated before
        // scaling.
        if (viewportPoint.z < 0)
        {
            viewportPoint.x *= -1;
            viewportPoint.y *= -1;
        }

        float pixelWidth = mCamera.pixelWidth;
        float pixelHeight = mCamera.pixelHeight;

        // CalcAngle reads only x and y of this rect.
        Rect rect = new Rect(pixelWidth * viewportPoint.x, pixelHeight - pixelHeight * viewportPoint.y, 5, 5);

        return rect;
    }

    #endregion

    private void RefreshTable()
    {
        // Marks the enclosing UITable, if there is one, for repositioning after the widget becomes
        // active.
        UITable table = NGUITools.FindInParents<UITable>(gameObject);
        if (table != null)
        {
            table.repositionNow = true;
        }
    }
}
