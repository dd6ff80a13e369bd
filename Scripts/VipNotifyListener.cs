/*
 * Routes a VipDto. The local player's VIP is updated in PlayerModel. For another player, the
 * update is applied only if the world model has that player cached, and then both PlayerModel and
 * the cached record's vip field are updated.
 */
using System;
using com.obrevel.xy.modules.player.dto;

/// <summary>
/// 玩家VIP更新通知
/// </summary>
public class VipNotifyListener : BaseDtoListener {


	public VipNotifyListener(){
	}

	protected override Type getDtoClass(){
		return typeof (VipDto);	
	}

	public override void process(object dto)
    {
        VipDto notify = dto as VipDto;
        if (PlayerModel.Instance.GetPlayerId() == notify.playerId)
        {
            //如果更新玩家VIP就转换
            PlayerModel.Instance.UpdateVip(notify);
        }
        else
        {
            SimpleXYPlayerDto player = WorldManager.Instance.getWorldModel().GetSimpleXYPlayerDto(notify.playerId);
            if (player != null)
            {
                PlayerModel.Instance.UpdateOtherPlayerVip(notify);
                player.vip = notify;
            }
        }
    }
}
