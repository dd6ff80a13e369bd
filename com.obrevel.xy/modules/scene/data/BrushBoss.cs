
/*
 * Holds an id, lists of scene ids and x and y values, and a region string.
 */
namespace com.obrevel.xy.modules.scene.data
{
	public class BrushBoss
	{
		public int id;

		public System.Collections.Generic.List<int> sceneId;

		public System.Collections.Generic.List<float> x;

		public System.Collections.Generic.List<float> y;

		public string region;
	}
}
