/*
 * Receives a cross-server PvP video. During battle mode it is parked in tempGameVideo. Otherwise
 * the hero is idled and the cross-PvP ready screen is opened, instead of the battle playing
 * directly.
 */
using System;
using com.obrevel.xy.modules.game.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.cross.dto;

public class CrossPvpGameVideoListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(CrossPvpGameVideo);
    }

    public override void process(object message)
    {
        GameDebuger.Log(message.ToString(), true);
        CrossPvpGameVideo gameVideo = message as CrossPvpGameVideo;

        if (UIManager.Instance.UIMode == UIManager.UI_MODES.BATTLE)
        {
            BattleManager.Instance.tempGameVideo = gameVideo;
        }
        else
        {
            var player = WorldManager.Instance.GetHeroView();
            if (player != null)
                player.GetComponent<PlayerView>().StopAndIdle();
            ProxyCrossPvPModuel.OpenGameReady(gameVideo);
        }
    }   
}
