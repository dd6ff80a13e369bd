/*
 * Accept condition variant carrying one perMissionId integer.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_5:AcceptCondition
	{
		public int perMissionId;
	}
}
