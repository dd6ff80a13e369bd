/*
 * Title unlock condition that carries a single deposit amount.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_2 : TitleUnlockCondition
	{
		public int deposit;
	}
}
