/*
 * Title unlock condition that carries a single level value.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_9 : TitleUnlockCondition
	{

		public int level;
	}
}
