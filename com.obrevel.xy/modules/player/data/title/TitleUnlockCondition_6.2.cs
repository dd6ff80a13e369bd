/*
 * Title unlock condition whose constructor sets type 6; it holds a win count.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_6:TitleUnlockCondition
	{
		public TitleUnlockCondition_6()
		{
			type = 6;
		}

		public int winTimes { get; set; }	}
}
