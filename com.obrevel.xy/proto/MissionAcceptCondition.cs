using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.MissionAcceptCondition.
	/// </summary>
	[ProtoContract]
	public class MissionAcceptCondition
	{
	}
}
