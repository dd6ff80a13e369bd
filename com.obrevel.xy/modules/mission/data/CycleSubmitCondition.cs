/*
 * A SubmitCondition with a scene id and float x, y coordinates.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class CycleSubmitCondition:SubmitCondition
	{
		public int sceneId;
		public float x;
		public float y;
	}
}
