/*
 * Title unlock condition that carries a single petsTotal count.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_3 : TitleUnlockCondition
	{

		public int petsTotal;
	}
}
