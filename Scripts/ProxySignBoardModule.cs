/*
 * Requests the player's check-in state from the server and decides whether the daily sign-in
 * marker should be shown. Open sends the request. The success callback caches the reply in
 * checkInfoDto and then evaluates it. JudgeIsNeedToShowSignBtnSprite does nothing until a reply
 * has arrived.
 */
using System.Collections.Generic;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.player.data;
using com.obrevel.xy.modules.player.dto;
using cn.gecko.player.data;
using com.obrevel.xy.services;

public class ProxySignBoardModule
{
    private const string NAME = "Prefabs/Module/SignBoardPrefab/NewSignBoardPrefab";

    public static PlayerCheckInDto checkInfoDto = null;
    private static bool NeedGuideMission = false;

    public static void Open(bool needGuideMission = false)
    {
        NeedGuideMission = needGuideMission;
        ServiceRequestAction.requestServer(CheckInService.myCheckIn(), "", SendCheckInSuccess, SendCheckFail,null,null,null,null);
    }
    private static void SendCheckInSuccess(GeneralResponse e)
    {
        checkInfoDto = null;
        // A reply of another type leaves the cache null, so the check below returns early.
        checkInfoDto = e as PlayerCheckInDto;

        JudgeIsNeedToShowSignBtnSprite();
    }
    //判断是否需要显示签到
    public static void JudgeIsNeedToShowSignBtnSprite()
    {
        if (checkInfoDto == null)
            return;
        // The flag ends true only when some accumulate reward is reached (id <= accumulateCount)
        // but its id is not in receiveAccumulateDays. Every other branch sets false, so dictionary
        // order does not matter. For example, accumulateCount 5 with ids 3 and 7, and 3 unclaimed,
        // gives true. An empty table leaves the flag true.
        bool hadAccmulate = true;
        IDictionary<int, CheckInAccumulate> dic = DataCache.getDicByCls<CheckInAccumulate>();
        foreach (KeyValuePair<int, CheckInAccumulate> pair in dic)
        {
            if (pair.Value.id <= checkInfoDto.accumulateCount)
            {
                if (checkInfoDto.receiveAccumulateDays.IndexOf(pair.Value.id) != -1)
                    hadAccmulate = false;
                else
                {
                    hadAccmulate = true;
                    break;
                }
            }
            else
                hadAccmulate = false;
        }
        UnityEngine.Debug.Log("PlayerModel.Instance.GetPlayer().grade > FunctionPermissionConst.dailySign()\n" + PlayerModel.Instance.GetPlayer().grade + " : " + FunctionPermissionConst.dailySign(false));
        // When this check fails, SetSignActive is not called and the marker keeps its current
        // state.
        if (FunctionPermissionConst.dailySign(false))
        {
            bool needShow = checkInfoDto.receiveDaily == false || hadAccmulate;
            SetSignActive(needShow);
        }
    }

    private static void SetSignActive(bool b)
    {
        GuideManager.Instance.ActiveGuideSign(b);
    }
    private static void SendCheckFail(GeneralResponse e)
    {
        GameDebuger.Log("CheckInfo is Wrong");
    }

}
