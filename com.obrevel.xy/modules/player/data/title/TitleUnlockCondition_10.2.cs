/*
 * Title unlock condition whose constructor sets type 10; it names a prop id.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_10:TitleUnlockCondition
	{
		public TitleUnlockCondition_10()
		{
			type = 10;
		}

		public int propId { get; set; }	}
}
