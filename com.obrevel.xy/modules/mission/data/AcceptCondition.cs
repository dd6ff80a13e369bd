/*
 * Base of the numbered accept conditions, adding an id to LogicParamAdapter.
 */
using com.obrevel.xy.modules;
using com.obrevel.xy.modules.player.data;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition:LogicParamAdapter
	{
		public int id;
	}
}
