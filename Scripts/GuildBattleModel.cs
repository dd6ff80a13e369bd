/*
 * Keeps the client's guild-battle state in one shared instance. It holds the activity forecast
 * fetched from the server and the live scene values copied from a GuildBattleSceneDto: state,
 * remaining seconds and the player's own info. SetUpGuildBattleInfo and upDateGuildBattleInfo both
 * request activity info and pass the reply to setGuildBattleInfo, which stores it and fires
 * OnHasGuildBattleActivety. Other classes read and change state, remainTime and playerInfo
 * directly, and GuildBattleRightController counts them down every second. SetInAction links the
 * in-action flag to whether the joystick is shown.
 */
using UnityEngine;
using com.obrevel.xy.services;
using cn.gecko.broadcast;
using ProtoBuf;
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.scene.dto;


partial class GuildBattleModel {

    public delegate void OnHasGuildBattleActivetyDelegate();
    public OnHasGuildBattleActivetyDelegate OnHasGuildBattleActivety;
    /// <summary>
    /// Null until a reply is stored, and null again whenever a reply is not a GuildBattleForecast,
    /// because the callbacks cast with "as".
    /// </summary>
    private GuildBattleForecast _guildBattleForecast;

    public delegate void OnGuildBattleEndDelegate();
    public OnGuildBattleEndDelegate OnGuildBattleEnd;

    public delegate void OnShowGuildBattleRankBtnDelegate();
    public OnShowGuildBattleRankBtnDelegate OnShowGuildBattleRankBtn;

    public delegate void GuildBattleCleanDelegate();
    public GuildBattleCleanDelegate OnGuildBattleClean;

    private GuildBattleModel() { }
    private static readonly GuildBattleModel instance = new GuildBattleModel();
    public static GuildBattleModel Instance
    {
        get
        {
            return instance;
        }
    }
	
 

    public void SetUpGuildBattleInfo()
    {
        ServiceRequestAction.requestServer(GuildBattleService.hasActivity(), string.Empty, delegate(GeneralResponse e)
        {
			
            // Any other response type becomes null here, which clears the stored forecast and
            // still fires the activity event.
            setGuildBattleInfo(e as GuildBattleForecast);
            // Only this setup path refreshes the player's guild-battle rank when no forecast came
            // back; upDateGuildBattleInfo skips it.
            if (_guildBattleForecast == null)
            {
                PlayerModel.Instance.upDateGuildBattleRank();
            }
        });
    }

    public void upDateGuildBattleInfo() 
    {
        ServiceRequestAction.requestServer(GuildBattleService.hasActivity(), string.Empty, delegate(GeneralResponse e)
        {
            setGuildBattleInfo(e as GuildBattleForecast);
        });
    }

    public void setGuildBattleInfo(GuildBattleForecast guildBattleForecast) 
    {
        _guildBattleForecast = guildBattleForecast;

        if (OnHasGuildBattleActivety != null)
        {
            OnHasGuildBattleActivety();
        }
    }

    public GuildBattleForecast getGuildBattleForecast() 
    {
        return _guildBattleForecast;
    }

    private bool _isInAction = default(bool); 
    /// <summary>
    /// The joystick is shown only while not in action, so manual movement stops during collecting
    /// or guarding. The IsInAction setter changes the flag without touching the joystick.
    /// </summary>
    public void SetInAction(bool b)
    {
        _isInAction = b;
        if (!_isInAction)
        {
            UIManager.Instance.ShowJoystick();
        }
        else
        {
            UIManager.Instance.HideJoystick();
        }
    }

    public bool IsInAction
    {
        get { return _isInAction; }
        set { _isInAction = value; }
    }

    #region 场景 更新
    /// <summary>
    /// Stays -1 until SetGuildBattleInfo copies a state from a scene DTO.
    /// </summary>
    private int _state = -1;
    private int _remainTime = 0;
    private PlayerGuildBattleInfoDto _playerInfo = null;
    /// <summary>
    /// Overwrites all three fields. The playerInfo reference is kept as it is, so later decrements
    /// of reliveCd change that same object.
    /// </summary>
    public void SetGuildBattleInfo(GuildBattleSceneDto sceneDto)
    {
        _state = sceneDto.state;
        _remainTime = sceneDto.remainTime;
        _playerInfo = sceneDto.playerInfo;
    }

    public int state
    {
        get { return _state; }
        set { _state = value; }
    }

    public int remainTime
    {
        get { return _remainTime; }
        set { _remainTime = value; }
    }

    public PlayerGuildBattleInfoDto playerInfo
    {
        get { return _playerInfo; }
        set { _playerInfo = value; }
    }

    public bool IsPlayerReliveCdState()
    {
        // Missing player info counts as not being in relive cooldown.
        return (playerInfo != null) ? playerInfo.reliveCd > 0 : false;
    }

    public bool InGuildBattleScene() 
    {
        // True only while the world's current scene DTO is the guild-battle type.
        return WorldManager.Instance.getWorldModel().GetSceneDto() is GuildBattleSceneDto;
    }

    public bool IsGuildBattleReadyState()
    {
        return _state == (int)eGuildBattleState.READY;
    }

    public bool IsGuildBattleProgressState()
    {
        return _state == (int)eGuildBattleState.PROGRESS;
    }
    #endregion
}
