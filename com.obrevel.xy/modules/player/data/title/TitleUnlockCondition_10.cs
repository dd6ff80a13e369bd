/*
 * Title unlock condition that carries a single propId value.
 */
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_10 : TitleUnlockCondition
	{
		public int propId;
	}
}
