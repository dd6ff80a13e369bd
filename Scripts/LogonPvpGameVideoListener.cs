/*
 * Unlike the other video listeners, this one never checks the UI mode. It always idles the hero
 * and resets the battle using the inner gameVideo held by the received message.
 */
using System;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;

public class LogonPvpGameVideoListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(LogonPvpGameVideo);
    }

    public override void process(object message)
    {
        LogonPvpGameVideo gameVideo = message as LogonPvpGameVideo;
        var player = WorldManager.Instance.GetHeroView();
        if (player != null)
            player.GetComponent<PlayerView>().StopAndIdle();
        BattleManager.Instance.ResetBattle(gameVideo.gameVideo);
    }
}
