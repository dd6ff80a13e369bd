/*
 * Declares an empty class with no fields or methods of its own.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class MissionSubmitCondition
	{
		
	}
}
