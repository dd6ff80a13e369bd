/*
 * Redresses another player's model when their equipment changes, by updating their cached
 * SimpleXYPlayerDto and then re-applying its full dress list.
 */
using System;
using com.obrevel.xy.modules.player.dto;

//人物换装后的刷新,当别的玩家穿戴换掉时,比如金色装备,需要刷新显示
public class PlayerDressUpdateNotifyListener : BaseDtoListener
	{
		public PlayerDressUpdateNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return	typeof(DressUpdateNotify);
		}
		
		public override void process (object dto)
		{
			DressUpdateNotify notify = dto as DressUpdateNotify;

			
			UnityEngine.GameObject PlayerObj = WorldManager.Instance.GetWorldView ().GetPlayerObject (notify.playerId);
			// The hero and any player without a world object are both skipped.
			if (notify.playerId != PlayerModel.Instance.GetPlayer ().id && PlayerObj != null) {
				//非本人才刷新
				PlayerView playerView = PlayerObj.GetComponent<PlayerView> ();
				if (playerView != null) {
					SimpleXYPlayerDto playerDto = WorldManager.Instance.getWorldModel ().GetSimpleXYPlayerDto (notify.playerId);
					if (playerDto == null) {
						return;
					}
					// opType 1 means dress on; every other value is treated as dress off.
					if (notify.opType == 1) {
						AppUtils.UpdatePlayerDressDtoByDressDtoWhenDressOn(playerDto,notify.dress);
					} else {
						AppUtils.UpdatePlayerDressDtoByDressDtoWhenDressOff(playerDto,notify.dress);
					}
					// Re-applies the whole stored dress list with the cached gender, not only the
					// item that changed.
					AppUtils.PlayerChangeClothAtGameStart (playerView.GetPlayerObject (), playerDto.dress,playerDto.gender);
				}
			}
		}
	}
