/*
 * Title unlock condition whose constructor sets type 7; it holds a count named times.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_7:TitleUnlockCondition
	{
		public TitleUnlockCondition_7()
		{
			type = 7;
		}

		public int times { get; set; }	}
}
