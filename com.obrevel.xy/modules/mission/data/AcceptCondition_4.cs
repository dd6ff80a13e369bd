/*
 * Accept condition variant carrying one propsId integer.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_4:AcceptCondition
	{
		public int propsId;
	}
}
