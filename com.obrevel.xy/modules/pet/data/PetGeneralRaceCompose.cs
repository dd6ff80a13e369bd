/*
 * Configuration row holding only a list of race ids under one id.
 */
using System.Collections.Generic;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetGeneralRaceCompose
	{

		public int id;
		public List<int> raceId; // 端午活动 种族配置
		
        public PetGeneralRaceCompose ()
		{
		
		}
	}
}
