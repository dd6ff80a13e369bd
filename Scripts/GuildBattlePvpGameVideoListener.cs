/*
 * Receives a guild battle PvP video. If a battle is already on screen, it is stored in
 * tempGameVideo. Otherwise the hero is idled and the battle is forced to play immediately.
 */
using System;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.game.dto;
using com.obrevel.xy.modules.guild;

public class GuildBattlePvpGameVideoListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(GuildBattlePvpGameVideo);
    }

    public override void process(object message)
    {
        GameDebuger.Log(message.ToString(), true);
        GuildBattlePvpGameVideo gameVideo = message as GuildBattlePvpGameVideo;

        // Only battle mode defers here; a locked UI does not, unlike the escort listener.
        if (UIManager.Instance.UIMode == UIManager.UI_MODES.BATTLE)
        {
            BattleManager.Instance.tempGameVideo = gameVideo;
        }
        else
        {
            var player = WorldManager.Instance.GetHeroView();
            if (player != null)
                player.GetComponent<PlayerView>().StopAndIdle();
            BattleManager.Instance.ForcePlayBattle(gameVideo);
        }
    }
}
