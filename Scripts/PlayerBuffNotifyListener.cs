/*
 * Applies the hero's buff changes. opType 1 adds a buff's marks, speed change, escort state and
 * list entry; opType 2 undoes them and removes the buff; any other opType does nothing.
 */
using System;
using com.obrevel.xy.modules.player.dto;

//增加和移除有额外效果的 buff
public class PlayerBuffNotifyListener : BaseDtoListener
	{
		public PlayerBuffNotifyListener ()
		{
		}
		
		protected override Type getDtoClass ()
		{
			return	typeof(PlayerBuffNotify);
		}
		
		public override void process (object dto)
		{
			PlayerBuffNotify notify = dto as PlayerBuffNotify;
			if (notify.opType == 1) {
				//控制玩家头顶和场景上除变镖外的BUFF
				PlayerBuffControl.Instance.ShowPlayerUIBuffMark (notify);
				//变镖玩家减速以及在左上栏加变镖倒计时容器
				if (notify.buffId == 1001|| notify.buffId== 1009) {
					// The speed change is effect / 10000, so an effect of 3000 passes 0.3; the
					// removal branch passes the negated value to undo it.
					WorldManager.Instance.GetHeroView ().GetComponent<PlayerView> ().ChangePlayerSpeed (notify.effect / 10000.0f);
				}
				//变镖玩家左上角容器增加
				if (notify.buffId == 1001) {
					MissionGuidePathFinder.Instance.InMovingEscort = true;
					MissionGuidePathFinder.Instance.InEscortMark = true;
					PlayerBuffControl.Instance.ShowPlayerEscortContainer (notify, true);
				}
				//更新玩家所有buff的列表
				PlayerBuffControl.Instance.UpdateAddPlayerbuffs (notify);
			} else if (notify.opType == 2) {
				//变镖玩家恢复速度

				if (notify.buffId == 1001|| notify.buffId== 1009) {
					WorldManager.Instance.GetHeroView ().GetComponent<PlayerView> ().ChangePlayerSpeed (-1 * notify.effect / 10000.0f);
					
				}
				//变镖玩家摘掉小镖车并在左上栏容器里关闭变镖倒计时图标
				if (notify.buffId == 1001) {

					
					// The escort flags are cleared before the mark is hidden and before the choice
					// between mission and escort is judged again.
					MissionGuidePathFinder.Instance.InMovingEscort = false;
					MissionGuidePathFinder.Instance.InEscortMark = false;
					MissionGuidePathFinder.Instance.ShowOrHideEscortMark (false, true);
					PlayerBuffControl.Instance.WhenEscortTimeUp (notify);
					MissionGuidePathFinder.Instance.JudgeMissionOrEscort (true);
				}
				
				//控制玩家头顶和场景上除变镖外的BUFF
				PlayerBuffControl.Instance.DestroyBuffMark (notify.buffId);
				
				//更新玩家所有buff的列表
				PlayerBuffControl.Instance.RemovePlayerbuff (notify);
			}
		}
	}
