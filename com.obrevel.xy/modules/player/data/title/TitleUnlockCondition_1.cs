/*
 * Title unlock condition that carries a single playerGrade threshold.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_1 : TitleUnlockCondition
	{
		public int playerGrade;
	}
}
