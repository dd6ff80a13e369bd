using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.activitys.dto.NewGuyAchievementUpdateNotify.
	/// </summary>
	[ProtoContract]
	public class NewGuyAchievementUpdateNotify
	{
		[ProtoMember(1)]
		public int achievementId;
		[ProtoMember(2)]
		public int state;
	}
}
