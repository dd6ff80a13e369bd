/*
 * When the server reports that a game was destroyed, logs the message, shows a red "battle over"
 * tip and force-destroys the current battle.
 */
using System;
using com.obrevel.xy.modules.game.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.cross.dto;


public class GameDestroyNotifyListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(GameDestroyNotify);
    }

    public override void process(object message)
    {
        GameDebuger.Log(message.ToString(), true);
        GameDestroyNotify gameDestroy = message as GameDestroyNotify;
        TipManager.AddRedTip(I18nMessagesManager.gettext("战斗结束"));
        BattleManager.Instance.ForceDestroy();
    }
}
