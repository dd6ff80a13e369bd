/*
 * Title unlock condition that carries a single continueCheckInTimes count.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_8 : TitleUnlockCondition
	{
		public int continueCheckInTimes;
	}
}
