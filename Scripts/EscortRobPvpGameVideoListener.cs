/*
 * Receives a video of an escort being robbed. It defers the video while the UI is in battle mode
 * or locked. Otherwise it shows a red warning tip, idles the hero and forces the battle to play.
 */
using System;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.escort.dto;

public class EscortRobPvpGameVideoListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(EscortRobPvpGameVideo);
    }

    public override void process(object message)
    {
        GameDebuger.Log(message.ToString(), true);
        EscortRobPvpGameVideo gameVideo = message as EscortRobPvpGameVideo;

        // A locked UI also defers the video, so in that case no warning tip is shown and the video
        // waits in tempGameVideo.
        if (UIManager.Instance.UIMode == UIManager.UI_MODES.BATTLE || UIManager.UILOCK)
        {
            BattleManager.Instance.tempGameVideo = gameVideo;
        }
        else
        {
            TipManager.AddRedTip(I18nMessagesManager.gettext("您遇到了劫镖!"));
            var player = WorldManager.Instance.GetHeroView();
            if (player != null)
                player.GetComponent<PlayerView>().StopAndIdle();
            BattleManager.Instance.ForcePlayBattle(gameVideo);
        }
    }
}
