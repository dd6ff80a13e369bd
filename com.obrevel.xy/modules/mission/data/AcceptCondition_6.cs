/*
 * Accept condition variant with a scene id and an integer x, y point with radius.
 */
using com.obrevel.xy.modules;


namespace com.obrevel.xy.modules.mission.data
{
	public class AcceptCondition_6:AcceptCondition
	{
		public int sceneId;
		public int x;
		public int y;
		public int radius;
	}
}
