/*
 * Each GameOnHookTimesUpdNotify raises the player's lastAutoGameTimes by exactly one. The notify's
 * own fields are not read, so the count depends only on how many pushes arrive.
 */
using System;
using com.obrevel.xy.modules.gameonhook.dto;

public class GameOnHookTimesUpdNotifyListener : BaseDtoListener
    {
		
		public GameOnHookTimesUpdNotifyListener ()
        {
        }

        protected override Type getDtoClass ()
        {
			return typeof(GameOnHookTimesUpdNotify);
        }

        public override void process (object dto)
        {
                GameOnHookTimesUpdNotify notify = dto as GameOnHookTimesUpdNotify;
				
				//增加免费次数
				PlayerModel.Instance.GetPlayer().gameOnHookDto.lastAutoGameTimes++;
				
				
        }
    }
