/*
 * Receives scene, maze, NPC, weather and system-notice messages for the world view and routes them
 * by type. Start stores the WorldView, then registers every message type with a
 * MultipleNotifyListener that is given this object as its IDtoListenerExcute target. ExcuteDto
 * sends scene and player changes to WorldView or WorldManager, and text and system notices to the
 * static onSystemMessageReceive handler. Fog is also re-applied whenever the player model reports
 * a day/night change. StopNotifyListener ends message handling, and Destroy also drops the
 * day/night subscription.
 */
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.maze.dto;
using com.obrevel.xy.modules.notice.dto;
using com.obrevel.xy.modules.player.dto;
using UnityEngine;


public class WorldNotifyListener : IDtoListenerExcute
{

    /// <summary>
    /// Null while not listening; StartNotifyListener registers only when it is null, so repeated
    /// starts do nothing until StopNotifyListener clears it.
    /// </summary>
    private MultipleNotifyListener _listener;
    private WorldView _worldView;

    /// <summary>
    /// Static, so one handler is shared by every instance; it receives each text and system notice.
    /// </summary>
    public static OnSystemMessageReceive onSystemMessageReceive;

    public WorldNotifyListener() : base()
    {
    }

    public void Start(WorldView worldView)
    {
        // _worldView is set before registration because ExcuteDto uses it for most message types.
        _worldView = worldView;

        StartNotifyListener();

    }

    public void StartNotifyListener()
    {
        if (_listener == null)
        {
            _listener = new MultipleNotifyListener();
          
           
            // Registration goes together with the branches in ExcuteDto: a new system notice type
            // has to be added here and also to the long type condition near the end of ExcuteDto.
            _listener.AddNotify(typeof(EnterSceneNotify));
            _listener.AddNotify(typeof(KickoutSceneNotify));
            _listener.AddNotify(typeof(LeaveSceneNotify));
            _listener.AddNotify(typeof(PlanWalkPointNotify));
            _listener.AddNotify(typeof(PointResetNotify));
            _listener.AddNotify(typeof(NpcAppearNotify));
            _listener.AddNotify(typeof(NpcDisappearNotify));
            _listener.AddNotify(typeof(NpcBusyNotify));
            _listener.AddNotify(typeof(SceneDto));
            _listener.AddNotify(typeof(PointChangeNotify));
            _listener.AddNotify(typeof(SceneWeatherNotify));

            _listener.AddNotify(typeof(MazeSceneDto));
            _listener.AddNotify(typeof(TextNotify));


            _listener.AddNotify(typeof(SystemNoticeNotify_1));
            _listener.AddNotify(typeof(SystemNoticeNotify_2));
            _listener.AddNotify(typeof(SystemNoticeNotify_3));
            _listener.AddNotify(typeof(SystemNoticeNotify_4));
            _listener.AddNotify(typeof(SystemNoticeNotify_5));
            _listener.AddNotify(typeof(SystemNoticeNotify_6));
            _listener.AddNotify(typeof(SystemNoticeNotify_7));
            _listener.AddNotify(typeof(SystemNoticeNotify_8));
            _listener.AddNotify(typeof(SystemNoticeNotify_9));
            _listener.AddNotify(typeof(SystemNoticeNotify_10));


            _listener.AddNotify(typeof(SystemNoticeNotify_11));
            _listener.AddNotify(typeof(SystemNoticeNotify_12));
            _listener.AddNotify(typeof(SystemNoticeNotify_13));
            _listener.AddNotify(typeof(SystemNoticeNotify_14));
            _listener.AddNotify(typeof(SystemNoticeNotify_15));
            _listener.AddNotify(typeof(SystemNoticeNotify_16));
            _listener.AddNotify(typeof(SystemNoticeNotify_17));
            _listener.AddNotify(typeof(SystemNoticeNotify_18));
            _listener.AddNotify(typeof(SystemNoticeNotify_19));
            _listener.AddNotify(typeof(SystemNoticeNotify_20));

            _listener.AddNotify(typeof(SystemNoticeNotify_21));
            _listener.AddNotify(typeof(SystemNoticeNotify_22));
            _listener.AddNotify(typeof(SystemNoticeNotify_23));
            _listener.AddNotify(typeof(SystemNoticeNotify_24));
            _listener.AddNotify(typeof(SystemNoticeNotify_25));
            _listener.AddNotify(typeof(SystemNoticeNotify_26));
            _listener.AddNotify(typeof(SystemNoticeNotify_27));
            _listener.AddNotify(typeof(SystemNoticeNotify_28));
            _listener.AddNotify(typeof(SystemNoticeNotify_29));

     
           

            _listener.Start(this);

            // 白天黑夜模式变化监听
            PlayerModel.Instance.OnDayNightIndexChanged -= OnDayNightIndexChanged;
            // Removing before adding keeps the handler from being attached twice when the listener
            // is started again after a stop.
            PlayerModel.Instance.OnDayNightIndexChanged += OnDayNightIndexChanged;
        }
    }

    public void StopNotifyListener()
    {
        if (_listener != null)
        {
            _listener.Stop();
        }
        // Clearing the field lets a later StartNotifyListener build and register a fresh listener;
        // the day/night handler stays attached until Destroy.
        _listener = null;
    }

    /// <summary>
    /// The type checks run top to bottom and the first match wins, so a subtype has to be tested
    /// before any base type it derives from.
    /// </summary>
    public void ExcuteDto(object dto)
    {
        if (dto is EnterSceneNotify) //进入场景
        {
            _worldView.AddNewPlayer((dto as EnterSceneNotify).player);
        }
        else if (dto is KickoutSceneNotify)//被踢出场景
        {
            _worldView.KickoutPlayer((dto as KickoutSceneNotify).player);
        }
        else if (dto is LeaveSceneNotify)
        {
            _worldView.LeavePlayer((dto as LeaveSceneNotify).player);
        }
        else if (dto is PlanWalkPointNotify)//规划走路路线
        {
            this._worldView.PlanWalkPoint(new PlanWalkPointNotifyInfo(dto as PlanWalkPointNotify));

        }
        else if (dto is PointResetNotify)//强制坐标调整
        {
            PointResetNotify notify = dto as PointResetNotify;
            GameDebuger.Log("pointReset " + notify.x + ":" + notify.y + " sceneId=" + notify.sceneId);
            _worldView.ResetPlayerPoint(notify);
        }
        else if (dto is NpcAppearNotify)//npc出现
        {
            _worldView.NpcAppear((dto as NpcAppearNotify).npcState);
        }
        else if (dto is NpcDisappearNotify)//npc消失
        {
            _worldView.NpcDisapear((dto as NpcDisappearNotify).npcId);
        }
        else if (dto is NpcBusyNotify)
        {
            NpcBusyNotify notify = dto as NpcBusyNotify;
            GameDebuger.Log("Npc NpcBusyNotify : " + notify.npcMonster.name + " busy=" + notify.busy);
            _worldView.GetNpcView().UpdateNpcBusy(notify);
        }
        else if (dto is SceneDto) //场景切换消息
        {
            // Because this branch comes before the MazeSceneDto one, a MazeSceneDto that is also a
            // SceneDto is handled here and gets both the scene change and the maze bar.
            SceneDto sceneDto = dto as SceneDto;
            if (sceneDto == null)
            {
                Debug.LogError("scene dto == null!");
                return;
            }
            WorldManager.Instance.EnterWithSceneDto(sceneDto);
            // A maze layer shows the maze bar (time left, delay, next layer, leave) over the main UI, one for all its layers.
            if (sceneDto is MazeSceneDto)
            {
                // An existing bar under the main UI is reused; only when none is found is the
                // TopRightMaze prefab spawned and parented there with NGUITools.AddChild, and both
                // paths then refresh it with the new scene.
                MazeLeaveEvent bar = UIManager.Instance.GetMainUIObj().GetComponentInChildren<MazeLeaveEvent>();
                if (bar == null)
                {
                    bar = NGUITools.AddChild(UIManager.Instance.GetMainUIObj(), ResourcePoolManager.Instance.SpawnUIPrefab("Prefabs/Module/PlayerCopyPrefab/TopRightMaze") as GameObject).GetComponent<MazeLeaveEvent>();
                }
                bar.SetData(sceneDto);
            }

        }
        else if (dto is MazeSceneDto)
        {
            MazeSceneDto sceneDto = dto as MazeSceneDto;
            if (sceneDto == null)
            {
                Debug.LogError("mazeSceneDto == null!");
                return;
            }
            WorldManager.Instance.EnterWithSceneDto(sceneDto);
        }
        else if (dto is PointChangeNotify)
        {
            _worldView.ChangePlayerPosition(dto as PointChangeNotify);
        }
        else if (dto is SceneWeatherNotify)
        {
            _worldView.ChangeSceneWeather(dto as SceneWeatherNotify);
        }
        //--------------------------------------系统消息(TextNotify)---------------------------
        else if (dto is TextNotify 
            || dto is SystemNoticeNotify_1 || dto is SystemNoticeNotify_2 || dto is SystemNoticeNotify_3
            || dto is SystemNoticeNotify_4 || dto is SystemNoticeNotify_5 || dto is SystemNoticeNotify_6
            || dto is SystemNoticeNotify_7 || dto is SystemNoticeNotify_8 || dto is SystemNoticeNotify_9
            || dto is SystemNoticeNotify_10 || dto is SystemNoticeNotify_11 || dto is SystemNoticeNotify_12
            || dto is SystemNoticeNotify_13 || dto is SystemNoticeNotify_14 || dto is SystemNoticeNotify_15
            || dto is SystemNoticeNotify_16 || dto is SystemNoticeNotify_17 || dto is SystemNoticeNotify_18
            || dto is SystemNoticeNotify_19 || dto is SystemNoticeNotify_20 || dto is SystemNoticeNotify_21
            || dto is SystemNoticeNotify_22 || dto is SystemNoticeNotify_23 || dto is SystemNoticeNotify_24
            || dto is SystemNoticeNotify_25 || dto is SystemNoticeNotify_26 || dto is SystemNoticeNotify_27
            || dto is SystemNoticeNotify_28 || dto is SystemNoticeNotify_29)
        {
            // Every listed type is passed on as SystemNotify; for any that is not a SystemNotify
            // the as cast yields null, and the handler receives null.
            if (onSystemMessageReceive != null)
            {
                 onSystemMessageReceive(dto as SystemNotify); 
            }
        }
      
    }

    /// <summary>
    /// The index is not used: the fog is recomputed from the current world model's resource id, map
    /// render info and scene map.
    /// </summary>
    private void OnDayNightIndexChanged( int index) {
        AppUtils.SetMapFog(WorldManager.Instance.getWorldModel().GetReourceID(), WorldManager.Instance.getWorldModel().GetMapRenderInfo(), WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap);
    }

    public delegate void OnSystemMessageReceive(SystemNotify notify);

    public void Destroy()
    {
        // Stopping first ends message handling; the removal below is still needed because
        // StopNotifyListener leaves the day/night handler attached.
        StopNotifyListener();

        PlayerModel.Instance.OnDayNightIndexChanged -= OnDayNightIndexChanged;
    }
}
