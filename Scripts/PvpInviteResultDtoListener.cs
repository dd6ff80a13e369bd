/*
 * Acts on the reply to a duel invite this player sent. Code 1 means the invite was accepted: a PvP
 * request for the target is sent to the server. Code 2 means it was declined: a tip is shown and
 * the invite window is closed. Any other code does nothing.
 */
using System;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.challenge.dto;
using cn.gecko.broadcast;

public class PvpInviteResultDtoListener : BaseDtoListener
{
    protected override System.Type getDtoClass()
    {
        return typeof(PvpInviteResultDto);
    }

    static ServiceRequestAction.CallbackDelegate te;
    public  PvpInviteResultDtoListener()
    { }
    /// <summary>
    /// Handle of the invite tip window; 0 means there is none. Both branches close the window only
    /// when the handle is nonzero.
    /// </summary>
    public static int TipsWinID = 0;
    public override void process(object notify)
    {
        PvpInviteResultDto notifyDto = notify as PvpInviteResultDto;
        if (notifyDto.code == 1)
        {
            // The callback runs when the server responds. It closes the tip window and then plays
            // the returned battle video.
            cn.gecko.broadcast.ServiceRequestAction.requestServer(com.obrevel.xy.services.PvpService.pvp(notifyDto.targetId), I18nMessagesManager.gettext("开始战斗"), delegate(cn.gecko.broadcast.GeneralResponse e)
            {
                GameVideo res = e as com.obrevel.xy.modules.game.dto.GameVideo;
                if (TipsWinID != 0)
                {
                    WindowManager.CloseViewByWindowHandleID(TipsWinID);
                }
                BattleManager.Instance.PlayBattle(res, false,false, string.Empty);
            });
        }
        else if (notifyDto.code == 2)
        {
            TipManager.AddGreenTip(I18nMessagesManager.gettext("对方拒绝了您的切磋邀请"));
            if (TipsWinID != 0)
            {
                WindowManager.CloseViewByWindowHandleID(TipsWinID);
            }
        }
    }
}
