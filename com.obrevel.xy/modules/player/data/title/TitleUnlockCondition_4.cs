/*
 * Title unlock condition that carries a single missionId value.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_4 : TitleUnlockCondition
	{

		public int missionId;
	}
}
