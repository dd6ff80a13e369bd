/*
 * Chooses and fills the battle result window after a fight, based on the GameVideo's concrete type
 * and on whether a pet was captured. Open stores the video in curr_gameVideo, and prepareSkipScene
 * later reads it to find the view that started the battle. When prepareSkipScene hides that view
 * for a pet capture, it keeps the view in curr_object so that recoveryView can show it again.
 * Close shuts all three report windows at once, whichever one Open created.
 */
using System;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.scene.data;
using com.obrevel.xy.modules.scene.dto;
using com.obrevel.xy.modules.scene.model;
using UnityEngine;
using com.obrevel.xy.modules.challenge.model;
using com.obrevel.xy.modules.challenge.dto;
using com.obrevel.xy.modules.activitys.boss.dto;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.tower.dto;
using com.obrevel.xy.modules.cross.dto;
using com.obrevel.xy.modules.guild;

/// <summary>
/// 战斗报告界面
/// </summary>
public class ProxyBattleReportModule
{
    /// <summary>
    /// PVE资源名称
    /// </summary>
    private const string NAME_PVE = "Prefabs/Module/BattleReport/GameReportPrefab";

    /// <summary>
    /// PVP资源名称
    /// </summary>
    private const string NAME_PVP = "Prefabs/Module/BattleReport/PvPGameReportPrefab";

    /// <summary>
    /// BOSS资源名称
    /// </summary>
    private const string NAME_BOSS = "Prefabs/Module/BattleReport/BossGameReportPrefab";


    /// <summary>
    /// 显示结果时所需的战斗视频数据
    /// </summary>
    private static GameVideo curr_gameVideo;

    /// <summary>
    /// 跳过时被隐藏的对象
    /// </summary>
    private static GameObject curr_object;

    /// <summary>
    /// Runs when the captured-pet display finishes and ends the battle as a win, with no further
    /// callback.
    /// </summary>
    private static void OnShowPetFinish()
    {
        BattleManager.Instance.BattleDestroy(BattleCommand.Command.BATTLE_WIN, null);
    }

    /// <summary>
    /// 开启战斗结果界面
    /// </summary>
    /// <param name="dto">战斗报告数据</param>
    /// <param name="command">要传入resultbar中的命令</param>
    /// <param name="gameVideo">游戏数据</param>
    /// <param name="drawAction">抽到灵兽</param>
    /// <param name="catchPetResult">捕获灵兽</param>
    /// <param name="gameVidenTips">产出数据中的tips</param>
    public static void Open(GameReport dto, BattleCommand.Command command, GameVideo gameVideo,
                            DrawAction drawAction = null, CatchPetResult catchPetResult = null,
                            string gameVidenTips = null)
    {
        // The video is stored before any branch, so prepareSkipScene sees it even when the capture
        // branch returns early.
        curr_gameVideo = gameVideo;
        //选择3种结果创界面（顺序为：抽到灵兽===>捕获灵兽===>战斗结果）
        //抽，捕，战斗
        if (catchPetResult != null)
        {
            // A captured pet takes precedence: the pet display opens and no report window is
            // opened here, and the battle is torn down later in OnShowPetFinish.
            ProxyPetGetModule.OpenAndStart(catchPetResult.pet, OnShowPetFinish);
            return;
        }

        // The boss check comes first, so a boss video never reaches the PVE branch even if it also
        // matches PveGameVideo.
        if (gameVideo is BossActivityPveGameVideo)
        {
            GameObject gameReport_boss = ModuleManager.Instance.OpenModule(NAME_BOSS, FunctionUI.MAIN_FRONT);
            gameReport_boss.GetComponentInChildren<BossBattleReportController>().setData(dto, command, gameVideo);
        }
        else if (gameVideo is PveGameVideo)
        {
            // Looks up the stage config by the tollgateId of the video's NPC monster; the result
            // may be null, and the lines below handle that.
            Tollgate tollgate = DataCache.getDtoByCls<Tollgate>(((gameVideo as PveGameVideo).npcMonster as NpcMonster).tollgateId);
            // These defaults hold when the stage or its over-guide is missing: relive scene 0 and
            // a generic fail dialog.
            int reliveSceneId = 0;
            String diedNpcDialog = I18nMessagesManager.gettext("成败勿须归命，星斗终会璇玑。");
            // The relive scene and the fail tip are taken only when the stage has an over-guide,
            // so a stage without one keeps the defaults even if it has its own relive scene id.
            if (tollgate != null && tollgate.tollgateOverGuide != null)
            {
                reliveSceneId = tollgate.reliveSceneId;
                diedNpcDialog = tollgate.tollgateOverGuide.failTip;
            }
            GameObject gameReport = ModuleManager.Instance.OpenModule(NAME_PVE, FunctionUI.MAIN_FRONT);
            // A null report still opens the PVE window, and the controller receives null as the
            // player report.
            if (dto != null)
            {
                // Only entries whose player id matches the local player fill the controller, and
                // each match overwrites the one before it; if none matches, the opened window gets
                // no data.
                foreach (PlayerGameReport playerGameReport in dto.reports)
                {
                    if (playerGameReport.playerDto.id == PlayerModel.Instance.GetPlayer().id)
                    {
                        gameReport.GetComponentInChildren<BattleReportController>().setData(playerGameReport, command,
                            NeedReportCheckDeath(gameVideo, tollgate), diedNpcDialog, reliveSceneId, drawAction, gameVideo, gameVidenTips);
                    }
                }
            }
            else
            {
                //无战斗结果
                gameReport.GetComponentInChildren<BattleReportController>().setData(null, command,
                    NeedReportCheckDeath(gameVideo, tollgate), diedNpcDialog, reliveSceneId, drawAction, gameVideo, gameVidenTips);
            }
        }
        else if (gameVideo is ChallengeGameVideo || gameVideo is EscortRobPvpGameVideo
            || gameVideo is PvpInviteGameVideo || gameVideo is CrossPvpGameVideo
            || gameVideo is GuildBattlePvpGameVideo)
        {
            // All PVP-style videos share one window and controller; a video type that matches no
            // branch opens nothing.
            GameObject gameReport_pvp = ModuleManager.Instance.OpenModule(NAME_PVP, FunctionUI.MAIN_FRONT);
            gameReport_pvp.GetComponentInChildren<PvPGameReportController>().setData(dto, command, gameVideo);
        }
    }

    /// <summary>
    /// Returns true only for a non-tower PVE video whose stage has a nonzero relive scene, and
    /// false whenever the current scene has id 1340 or scene type 7. For example, a stage with
    /// reliveSceneId 5, fought in scene 100 of type 1, gives true. A missing world model skips both
    /// scene checks.
    /// </summary>
    private static bool NeedReportCheckDeath(GameVideo gameVideo, Tollgate tollgate)
    {
        if (WorldManager.Instance.getWorldModel() != null && WorldManager.Instance.getWorldModel().GetSceneDto().id == 1340 )
        {
            return false;
        }

        if (WorldManager.Instance.getWorldModel() != null && WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 7)
        {
            return false;
        }

        // Tower videos return false before the relive check, even if their stage has a relive
        // scene.
        if (gameVideo is TowerPveGameVideo)
        {
            return false;
        }

        if (gameVideo is PveGameVideo && tollgate != null && tollgate.reliveSceneId != 0)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// Closes every report window without checking which one is open.
    /// </summary>
    public static void Close()
    {
        ClosePvE();
        ClosePvP();
        CloseBoss();
    }

    public static void ClosePvE()
    {
        ModuleManager.Instance.CloseModule(NAME_PVE);
    }

    public static void ClosePvP()
    {
        ModuleManager.Instance.CloseModule(NAME_PVP);
    }


    public static void CloseBoss()
    {
        ModuleManager.Instance.CloseModule(NAME_BOSS);
    }

    /// <summary>
    /// 预备进行skip操作，回到战斗
    /// </summary>
    public static void prepareSkipScene(bool petCapture)
    {
        // Each branch finds the view that launched the battle by its clone name and logs a warning
        // if that view is missing. With petCapture set, the view is only deactivated and saved for
        // recoveryView; otherwise its controller closes it. PVE videos are looked up in the tower
        // view only, and video types outside these three branches do nothing.
        if (curr_gameVideo is PveGameVideo)
        {
            GameObject towerChallengeView = GameObject.Find("TowerChallengeView(Clone)");
            if (towerChallengeView == null)
            {
                Debug.LogWarning("skip from battle-report view: tower not found");
                return;
            }
            if (petCapture)
            {
                NGUITools.SetActiveSelf(towerChallengeView, false);
                // The view is saved so that recoveryView can reactivate this same object once the
                // pet capture view is done.
                curr_object = towerChallengeView;
            }
            else
            {
                TowerChallengeViewContent controller = towerChallengeView.GetComponent<TowerChallengeViewContent>();
                controller.CloseAndReturnDofuView();
            }
        }
        else if (curr_gameVideo is ChallengeGameVideo)
        {
            GameObject challengeView = GameObject.Find("ChallengePrefab(Clone)");
            if (challengeView == null)
            {
                Debug.LogWarning("skip from battle-report view: challenge not found");
                return;
            }
            if (petCapture)
            {
                NGUITools.SetActiveSelf(challengeView, false);
                curr_object = challengeView;
            }
            else
            {
                ChallengeController controller = challengeView.GetComponentInChildren<ChallengeController>();
                controller.CloseAndReturnDofuView();
            }
        }
        else if (curr_gameVideo is CrossPvpGameVideo)
        {
            GameObject crossView = GameObject.Find("InterServicePvPPrefab(Clone)");
            if (crossView == null)
            {
                Debug.LogWarning("skip from battle-report view: cross not found");
                return;
            }
            if (petCapture)
            {
                NGUITools.SetActiveSelf(crossView, false);
                curr_object = crossView;
            }
            else
            {
                CrossPvpController controller = crossView.GetComponentInChildren<CrossPvpController>();
                // Cross PVP leaves through Quit(true), not through a close-and-return call.
                controller.Quit(true);
            }
        }
    }

    /// <summary>
    /// 从灵兽捕捉界面回到战斗结果界面
    /// </summary>
    public static void recoveryView()
    {
        // There is nothing to restore unless prepareSkipScene hid a view with petCapture set. The
        // reference is not cleared afterwards, so a later call reactivates the same object.
        if (curr_object == null)
        {
            Debug.LogWarning("recovery from pet-draw view: view-object is null");
            return;
        }
        NGUITools.SetActiveSelf(curr_object, true);
    }
}
