/*
 * Config row holding a single gold amount keyed by id.
 */
namespace com.obrevel.xy.modules.player.data
{
	public class NewGuyBenefitGoldConfig
	{
		public int id;
		public int gold;
	}
}
