/*
 * Configuration row for a growth tool: gold and silver costs, rate and intimacy multipliers, and a
 * VIP flag.
 */
using System;

namespace com.obrevel.xy.modules.pet.data
{
    public class PetGrowthTool
	{

		public int id;
		public String desc;
		public int consumeGold;
		public int rateMulit;
		public Boolean vip;
		public int intimateMulit;
		public int consumeSilver;
		public PetGrowthTool ()
		{
		}
	}
}
