/*
 * Title unlock condition whose constructor sets type 5; it holds a required win streak.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	public class TitleUnlockCondition_5:TitleUnlockCondition
	{
		public TitleUnlockCondition_5()
		{
			type = 5;
		}

		public int winStreak { get; set; }	}
}
