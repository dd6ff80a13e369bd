/*
 * Title unlock condition that carries a single winStreak count.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_5 : TitleUnlockCondition
	{

		public int winStreak;
	}
}
