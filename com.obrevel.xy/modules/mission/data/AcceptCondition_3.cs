/*
 * Accept condition variant whose requireGuild holds one of the two constants, 0 or 1.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_3:AcceptCondition
	{
		public const int RequireGuild_No = 0; //不需要有工会
		public const int RequireGuild_Yes = 1; //需要有工会
		
		public int requireGuild;
	}
}
