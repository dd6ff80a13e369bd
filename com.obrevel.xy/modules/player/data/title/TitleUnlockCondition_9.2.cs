/*
 * Title unlock condition whose constructor sets type 9; it holds a level.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_9:TitleUnlockCondition
	{
		public TitleUnlockCondition_9()
		{
			type = 9;
		}

		public int level { get; set; }	}
}
