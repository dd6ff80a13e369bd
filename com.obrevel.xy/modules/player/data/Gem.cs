/*
 * An XYItem gem with next id, main property id and effect, mix rate, sliver, grade and flag
 * values.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class Gem:XYItem
	{
		public int nextId;
		public int mainPropertyId;
		public int mainPropertyEffect;
		public int mixRate;
		public int sliver;
		public int grade;
		public int flag;
	}
}
