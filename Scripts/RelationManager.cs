/*
 * Serves as the static registration point for server notification handlers. Setup builds one
 * instance of each listener and hands it to SocketManager through addListener, grouped by feature.
 * regDtoExcuter and unRegDtoExcuter let other code, such as MultipleNotifyListener, attach a DTO
 * type to an IDtoListenerExcute at runtime and detach it later. Every registration path ends in
 * SocketManager.addMessageProcessor.
 */
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.copy.dto;
using com.obrevel.xy.modules.friend.dto;
using com.obrevel.xy.modules.pet.dto;
using com.obrevel.xy.modules.mail.dto;
using com.obrevel.xy.modules.mission.dto;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.escort.dto;
using System;


using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.guild.dto;
using com.obrevel.xy.modules.mount.dto;


public class ListenerRegister
{

    /// <summary>
    /// Instances carry no state; every member is static, so callers use ListenerRegister.Setup and
    /// regDtoExcuter directly.
    /// </summary>
    public ListenerRegister()
    {
    }

    /// <summary>
    /// Each call constructs fresh listener objects and adds them; nothing here tracks earlier calls
    /// or removes instances added before.
    /// </summary>
    public static void Setup()
    {
        //通知系统时间
        addListener(new SystemTimeDtoListener());
        //玩家财富值通知
        addListener(new WealthNotifyListener());
        //玩家身份等级同志
        addListener(new VipNotifyListener());
        //玩家状态改变通知
        addListener(new PlayerBuffNotifyListener());
        //玩家增益通知
        addListener(new PlayerExpNotifyListener());
        //帐号顶掉通知
        addListener(new DuplicateLoginNotifyListener());
        //通知:副本通关
        addListener(new CopyPassNotifyListener());

        //通知:增加好友
        addListener(new FriendAddListener());
        //通知:删除好友
        addListener(new FriendRemoveNotifyListener());
        //通知:是否首次充值
        addListener(new FirstDepositDtoListener());
        //通知:充值通知
        addListener(new DepositNotifyListener());

        //通知:新的百倍返利
        addListener(new ActiveEventNotifyListener());

        //通知:玩家活动更新
        addListener(new PlayerActiveResetNotifyListener());

        //通知:玩家获得奖励码
        addListener(new TreasureNotifyListener());

        //通知:玩家获得称号
        addListener(new PlayerTitleNotifyListener());

        //通知:玩家修改昵称
        addListener(new PlayerUpdateNicknameNotifyListener());

        //通知:玩家登录
        addListener(new LogonNotifyListener());

        //通知:可领取活动奖励的提示
        addListener(new ActivityUIShowNotifyListener());

        //通知:成功领取了活动奖励
        addListener(new ActivityRewardReceiveNotifyListener());
        //玩家装备时装
        addListener(new PlayerDressUpdateNotifyListener());
        //玩家道具过期
        addListener(new PlayerGoodsExpiredNotifyListener());
        //玩家道具变化通知
        addListener(new PlayerGoodsDtoListener());
        //新手成就成就条件更新
        addListener(new NewGuyAchievementUpdateNotifyListener());
        //玩家帮派称号
        addListener(new PlayerGuildTitleNotifyListener());
        //新手流水账
        addListener(new JournalNotifyListener());
        //在线托管剩余次数
        addListener(new GameOnHookTimesUpdNotifyListener());

        //通知 ：（ChannelTalkNotify）
        addListener(new ChannelTalkNotifyListener());
        // ChatController.Setup runs in the middle of registration, after the channel talk listener
        // is added; GuildUpGradeListener, added later, posts into
        // ChatController.Instance.AddMessage.
        ChatController.Setup();
        //通知 ：（ChannelShowPetNotify）
        addListener(new ChannelShowPetNotifyListener());
        //通知 ：（ChannelShowPropNotify）
        addListener(new ChannelShowPropNotifyListener());
        //通知 ：（ChannelShowEquipmentNotify）
        addListener(new ChannelShowEquipmentNotifyListener());
        //通知 ：（ChannelMessage）
        addListener(new ChannelMessageListener());
        //通知 ：（GameStartForcueNotify）
        addListener(new GameStartForcueNotifyListener());
        //通知 ：（GameFinishFocusNotify）
        addListener(new GameFinishFocusNotifyListener());
        //通知 ：玩家增益通知（EscortBuffNotify）
        addListener(new EscortBuffNotifyListener());

        //通知:增加宠物
        addListener(new PetAddNotifyListener());
        //增加宠物升级、天性培养增加、宠物升级
        addListener(new PetUpgradeNotifyListener());
        addListener(new PetIllustrationNotifyListener());


        //宠物 拥有的宠物的完整信息
        addListener(new PetDtoNotifyListener());
        //宠物 篇幅：仅包含宠物最基础信息的宠物信息
        addListener(new SimplePetDtoListener());
        //宠物 非常简洁的宠物信息。
        addListener(new ShortPetDtoListener());
        addListener(new PetFollowNotifyListener());

        //坐骑 
        addListener(new MountNotifyListener());
        //通知:宠物亲密度改变
        addListener(new PetIntimateNotifyListener());
        //通知:玩家关系
        addListener(new FriendRelationDtoListener());
        // PlayerMissionDtoListener and CycleMissionProgressNotifyListener both act on the model
        // from MissionManager.Instance.GetMinssionModel(), one for mission updates and one for
        // cycle progress.
        addListener(new PlayerMissionDtoListener());
        addListener(new CycleMissionProgressNotifyListener());

        //通知:邮件通知
        addListener(new MailNotifyListener());

        //通知:爬塔通知听完成，Npc脱战
        addListener(new TowerNotifyListener());
        //爬塔信息。包括爬塔进行、结束状态
        addListener(new TowerStateUpdateNotifyListener());
        //通知:爬塔层数通知，该层是否完成
        addListener(new TowerLevelUpdateNotifyListener());
        //爬塔停止通知
        addListener(new TowerAutoGameStopNotifyListener());

        //玩家状态
        addListener(new PlayerLineupDtoListener());
        //通知:昼夜切换
        addListener(new DayNightNotifyListener());
        //通知:场景天气切换
        addListener(new SceneWeatherNotifyListener());

        //challenge
        addListener(new ChallengeInviteNotifyListener());
        //通知:PvP邀请
        addListener(new PvpInviteNotifyListener());
        //通知:PvP邀请的战报
        addListener(new PvpInviteResultDtoListener());


        //帮会接口
        addListener(new GuildBaseDtoListener());
        // Most of these guild listeners forward their notification into GuildModel.Instance;
        // GuildInvitaDtoListener opens a confirmation window and GuildInvitaResultDtoListener only
        // shows a tip.
        addListener(new GuildAddPlayerNotifyListener());
        addListener(new GuildRemovePlayerNotifyListener());
        addListener(new GuildPlayerPositionUpNotifyListener());
        addListener(new GuildInvitaDtoListener());
        addListener(new GuildInvitaResultDtoListener());
        // These logon and logout listeners feed GuildModel.playerLogon and playerLogout and are
        // separate from the LogonNotifyListener registered earlier in Setup.
        addListener(new PlayerLogonNotifyListener());
        addListener(new PlayerLogoutNotifyListener());
        addListener(new GuildPlayerContributionNotifyListener());
        addListener(new GuildApprovalPlayerDtoListener());
        addListener(new GuildUpGradeListener());
        addListener(new AllyNotifyListener());
        addListener(new AddAllianceNotifyListener());
        addListener(new DismissAllianceNotifyListener());
        addListener(new AllyRemoveNotifyListener());
        //帮会攻城战相关接口
        addListener(new GuildBattleForecastListener());
        // The forecast, enter, begin, end and clean listeners write GuildBattleModel.state as 0,
        // 1, 2, 3 and -1; each writes its value when its own notification arrives, whatever the
        // order of registration here.
        addListener(new GuildBattleEnterNotifyListener());
        addListener(new GuildBattleBeginNotifyListener());
        addListener(new GuildBattleEndNotifyListener());
        addListener(new GuildBattleCleanNotifyListener());
        addListener(new ResourcePointUpdateNotifyListener());
        addListener(new PlayerCollectResultNotifyListener());
        // The queue-in and queue-out listeners update collection and gate NPC units and, for the
        // local player, toggle the action button under TopRightCopyAnchor/TopRightGuildBattle.
        addListener(new QueueInNotifyListener());
        addListener(new QueueOutNotifyListener());
        addListener(new PlayerGuildBattleInfoDtoListener());
        addListener(new GuildBattlePvpGameVideoListener());

        //赠花
        addListener(new DonateFlowerNotifyListener());
        //魅力
        addListener(new CharmUpdateNotifyListener());

        addListener(new BossActivityEnterNotifyListener());
        addListener(new BossActivityBeginNotifyListener());
        addListener(new BossActivityEndNotifyListener());

        //战报
        //1.玩家推翻（削锥）邀战战报
        addListener(new ChallengeGameVideoListener());
        //2.PVP邀请的战报
        addListener(new PvpInviteGameVideoListener());
        //3.掠夺战斗实时战报
        addListener(new EscortRobPvpGameVideoListener());
        //4.强制战斗实时战报
        addListener(new LogonPvpGameVideoListener());
        //5.跨服战斗实时战报
        addListener(new CrossPvpGameVideoListener());

        addListener(new GameDestroyNotifyListener());

        addListener(new MazeDelayResultDtoListener());
        addListener(new PveGameVideoListener());

       




    }

    /// <summary>
    /// Setup and regDtoExcuter both register through this single call to
    /// SocketManager.addMessageProcessor; a BaseDtoExcuteListener passes through it as a
    /// BaseDtoListener.
    /// </summary>
    private static void addListener(BaseDtoListener lis)
    {
        SocketManager.addMessageProcessor(lis);
    }

    /// <summary>
    /// Returns null without registering when either argument is null; otherwise wraps the type and
    /// executor in a BaseDtoExcuteListener, registers it and returns it so the caller can remove it
    /// later. MultipleNotifyListener.Start keeps each returned value for its Stop.
    /// </summary>
    public static BaseDtoExcuteListener regDtoExcuter(Type clsName, IDtoListenerExcute excuter) {
        if (clsName == null || excuter == null) {
            return null;
        }
        BaseDtoExcuteListener listener = new BaseDtoExcuteListener(clsName, excuter);
        addListener(listener);
        return listener;
    }

    /// <summary>
    /// Counterpart of regDtoExcuter; it makes the same SocketManager.removeMessageProcessor call
    /// that MultipleNotifyListener.Stop makes directly.
    /// </summary>
    public static void unRegDtoExcuter(BaseDtoExcuteListener listener) {
        SocketManager.removeMessageProcessor(listener);
    }
}
