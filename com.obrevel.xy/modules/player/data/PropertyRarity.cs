/*
 * Rarity row giving a float min and max range under an id.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class PropertyRarity
	{
		public int id;
		public float min;
		public float max;
	}
}
