/*
 * Starts a battle video that the server invites the player to watch. If the UI is already in
 * battle mode, the video is only stored in BattleManager.tempGameVideo and is not started.
 * Otherwise the hero view, if present, is stopped and set idle before the battle is forced to
 * play.
 */
using com.obrevel.xy.modules.challenge.dto;
using System;
using UnityEngine;

/// <summary>
/// 收到邀请播放战斗录像的通知
/// </summary>
public class PvpInviteGameVideoListener: BaseDtoListener {

	public PvpInviteGameVideoListener(){}
	
	protected override Type getDtoClass(){
		return typeof (PvpInviteGameVideo);	
	}
	
	public override void process ( object message ){
		GameDebuger.Log(message.ToString(),true);
        PvpInviteGameVideo pvp_ = message as PvpInviteGameVideo;
        if (UIManager.Instance.UIMode == UIManager.UI_MODES.BATTLE)
        {
            BattleManager.Instance.tempGameVideo = pvp_;
            return;
        }
        GameObject player = WorldManager.Instance.GetHeroView();
        if (player != null)
            player.GetComponent<PlayerView>().StopAndIdle();
        BattleManager.Instance.ForcePlayBattle(pvp_);
    }
}
