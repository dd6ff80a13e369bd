/*
 * Receives a challenge battle video. If the UI is already in battle mode, the video is parked in
 * BattleManager.tempGameVideo. Otherwise the hero is stopped and set to idle, and the battle is
 * forced to play at once.
 */
using System;
using com.obrevel.xy.modules.game.dto;
using cn.gecko.broadcast;
using com.obrevel.xy.modules.challenge.model;

public class ChallengeGameVideoListener : BaseDtoListener
{
    protected override Type getDtoClass()
    {
        return typeof(ChallengeGameVideo);
    }

    public override void process(object message)
    {
        GameDebuger.Log(message.ToString(), true);
        ChallengeGameVideo gameVideo = message as ChallengeGameVideo;

        if (UIManager.Instance.UIMode == UIManager.UI_MODES.BATTLE)
        {
            BattleManager.Instance.tempGameVideo = gameVideo;
        }
        else
        {
            var player = WorldManager.Instance.GetHeroView();
            // The hero view may be missing, for example when no hero is in the world, so idling is
            // skipped in that case.
            if (player != null)
                player.GetComponent<PlayerView>().StopAndIdle();
            BattleManager.Instance.ForcePlayBattle(gameVideo);
        }
    }
}
