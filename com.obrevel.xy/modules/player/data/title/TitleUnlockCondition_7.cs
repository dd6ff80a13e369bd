/*
 * Title unlock condition that carries a single times count.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_7 : TitleUnlockCondition
	{

		public int times;
	}
}
