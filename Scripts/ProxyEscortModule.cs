/*
 * Starts escorts and robberies of other players' escorts. Open refuses when the player already
 * carries buff 1001; otherwise it fetches escort data and shows the info panel only if attempts
 * remain. RoleEscort runs JudgeCanRoleEscort, which requires scene type 8, no escort buff of the
 * player's own, enough points for the target's escort tools and a target in range. An out-of-range
 * target starts a follow whose callback sends the same rob request. Failures show the server
 * message as a red tip.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using UnityEngine;
using com.obrevel.xy.modules.escort.dto;
using com.obrevel.xy.modules.escort.data;
using com.obrevel.xy.modules.player.dto;
using com.obrevel.xy.modules.scene.data;

public class ProxyEscortModule {

    private const string NAME = "Prefabs/Module/EscortPrefab/EscortInfoPanel";
    private const string EscortNAME = "Prefabs/Module/EscortPrefab/EscortContainer";

    public static EscortDto MyEscortDto { get; set; }

    public static void Open() {
        GameDebuger.Log(PlayerModel.Instance.GetPlayer().buffs.Count);
        // This is the same buff id that JudgePlayerHasEscortBuff checks; a match blocks a second
        // escort before any server request.
        foreach (PlayerBuffNotify buyudto in PlayerModel.Instance.GetPlayer().buffs) {
            if (buyudto.buffId == 1001) {
                TipManager.AddRedTip(I18nMessagesManager.gettext("您正在问途中，无法重复问途"));
                return;
            }
        }
        ServiceRequestAction.requestServer(com.obrevel.xy.services.EscortService.getEscortDto(), I18nMessagesManager.gettext("获取问途数据中"), GetEscortSuccess, GetEscortFail);
    }

    private static void GetEscortSuccess(GeneralResponse res) {
        EscortDto dto = res as EscortDto;
        // Zero or fewer remaining escort times show a tip instead of the panel, and the main UI is
        // hidden only when the panel actually opens.
        if (dto.lastEscortTimes > 0) {
            UIManager.Instance.HideMainUI();
            GameObject gameObject = ModuleManager.Instance.OpenModule(NAME, ModuleManager.ModuleDepth.Module_10000300);
            EscortInfoController escortInfoControllerCS = gameObject.GetComponent<EscortInfoController>();
            escortInfoControllerCS.ShowEscortInfo(dto);
        }
        else {
            TipManager.AddRedTip(I18nMessagesManager.gettext("今天问途次数已经用完"));
        }
    }

    private static void GetEscortFail(ErrorResponse res) {
        TipManager.AddRedTip(res.message.ToString());
    }

    public static void Close() {
        ModuleManager.Instance.CloseModule(NAME);
        UIManager.Instance.ShowMainUI();
    }

    /// <summary>
    /// Scans every cached Npc and keeps the last NpcGeneral whose function ids contain 7, because
    /// neither loop breaks; with no match it returns null.
    /// </summary>
    public static Npc GetEscortNpc() {
        Npc npc = null;
        List<Npc> npcList = DataCache.getArrayByCls<Npc>();
        foreach (Npc n in npcList) {
            if (n is NpcGeneral) {
                NpcGeneral npcg = n as NpcGeneral;
                foreach (int functionid in npcg.npcFunctionId) {
                    if (functionid == 7) {
                        npc = npcg;
                    }
                }
            }
        }
        return npc;
    }

    public static void RoleEscort(SimpleXYPlayerDto dto) {
        if (JudgeCanRoleEscort(dto)) {
            // The map is closed before the rob request; JudgeCanRoleEscort also closes it on the
            // follow path, where it returns false.
            ProxyMapAndScenesModule.Close();
            ServiceRequestAction.requestServer(com.obrevel.xy.services.EscortService.rob(dto.id), I18nMessagesManager.gettext("盗途"), RobSuccess, RobFail);
        }
    }

    private static void RobSuccess(GeneralResponse res) {
        com.obrevel.xy.modules.game.dto.GameVideo video = res as com.obrevel.xy.modules.game.dto.GameVideo;
        BattleManager.Instance.PlayBattle(video, false);
    }

    private static void RobFail(ErrorResponse res) {
        TipManager.AddRedTip(res.message.ToString());
    }

    public static bool JudgeCanRoleEscort(SimpleXYPlayerDto simpleXYPlayerDto) {
        XYPlayerDto selfDto = PlayerModel.Instance.GetPlayer();

        //当前场景是西山昆仑
        if (WorldManager.Instance.getWorldModel().GetSceneDto().sceneMap.sceneType == 8) {
            //自身的问途判断
            if (JudgePlayerHasEscortBuff()) {
                TipManager.AddRedTip(I18nMessagesManager.gettext("问途中无法进行盗途"));
                return false;
            }

            if (!JudgePlayerHasEnoughPower(simpleXYPlayerDto)) {
                return false;
            }
            GameObject playerObj = WorldManager.Instance.GetHeroView();
            GameObject roleObj = WorldManager.Instance.GetWorldView().GetPlayerObject(simpleXYPlayerDto.id);
            if (roleObj == null) {
                TipManager.AddRedTip(I18nMessagesManager.gettext("玩家已离开该场景"));
                return false;
            }

            // Example: a hero at (0,0,0) and a target at (3,0,4) are exactly 5 apart, which passes
            // the <= check and robs at once; at (3,0,5) the distance is about 5.83, so the hero is
            // sent to follow instead.
            if (playerObj != null && roleObj != null) {
                Vector3 playerPos = playerObj.transform.position;
                Vector3 rolePos = roleObj.transform.position;
                // 主角和目标足够近
                if ((playerPos - rolePos).magnitude <= 5f) {
                    //执行抢单的逻辑
                    return true;
                }
                //目标不足够近，往哪里跑   1.清除原先的路径  2.增加现居目标的协程  3.收起界面
                MissionGuidePathFinder.Instance.ClearNpcPath();
                // The callback is set before SetFollowTarget so it is in place when the follow
                // completes; the method still returns false, so the rob is sent later by
                // OnFollowSuccess, not by RoleEscort.
                playerObj.GetComponent<HeroView>().OnFollowSuccess = OnFollowSuccess;
                playerObj.GetComponent<HeroView>().SetFollowTarget(roleObj, simpleXYPlayerDto);
                ProxyMapAndScenesModule.Close();
                return false;
            }
            else {
                return false;
            }
        }
        else {
            TipManager.AddRedTip(I18nMessagesManager.gettext("只有在地图:西山昆仑 ,才能进行盗途"));
            return false;
        }
    }

    /// <summary>
    /// A null dto sends nothing; otherwise it repeats RoleEscort's rob request without re-running
    /// the scene, buff or point checks.
    /// </summary>
    private static void OnFollowSuccess(SimpleXYPlayerDto dto) {
        if (dto != null) {
            ServiceRequestAction.requestServer(com.obrevel.xy.services.EscortService.rob(dto.id), I18nMessagesManager.gettext("盗途"), RobSuccess, RobFail);
        }
    }

    public static bool JudgePlayerHasEscortBuff() {
        XYPlayerDto selfDto = PlayerModel.Instance.GetPlayer();
        for (int i = 0; i < selfDto.buffs.Count; i++) {
            if (selfDto.buffs[i].buffId == 1001) {
                return true;
            }
        }
        return false;
    }

    public static bool JudgePlayerHasEnoughPower(SimpleXYPlayerDto _simpleXYPlayerDto) {
        if (_simpleXYPlayerDto != null) {

            // Missing tools config returns false without a tip, while a shortfall shows the
            // required amount: with robPoint 10, 10 points pass and 9 points fail.
            EscortTools tools = DataCache.getDtoByCls<EscortTools>(_simpleXYPlayerDto.escortId);

            if (tools == null) {
                return false;
            }

            if (PlayerModel.Instance.GetPlayer().wealth.point >= tools.robPoint) {
                return true;
            }

            TipManager.AddRedTip(I18nMessagesManager.gettext("体力不足，至少需要") + tools.robPoint + I18nMessagesManager.gettext("点体力"));
        }
        return false;
    }
}
