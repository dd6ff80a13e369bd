/*
 * Title unlock condition whose constructor sets type 4; missionId names the mission the condition
 * refers to.
 */
using ProtoBuf;
using com.obrevel.xy.proto;
namespace com.obrevel.xy.modules.player.data.title
{
	/// <summary>
	/// 通关可以获取到的称号解锁条件类
	/// </summary>
	public class TitleUnlockCondition_4:TitleUnlockCondition
	{
		public TitleUnlockCondition_4()
		{
			type = 4;
		}

		public int missionId { get; set; }	}
}
