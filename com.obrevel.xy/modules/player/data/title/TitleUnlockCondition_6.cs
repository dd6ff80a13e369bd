/*
 * Title unlock condition that carries a single winTimes count.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_6 : TitleUnlockCondition
	{
		public int winTimes;
	}
}
