/*
 * Accept condition variant with a petId and a required petCount.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_8:AcceptCondition
	{
		
		public int petId;
		public int petCount;
	}
}
