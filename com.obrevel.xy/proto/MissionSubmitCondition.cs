using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.mission.data.MissionSubmitCondition.
	/// </summary>
	[ProtoContract]
	public class MissionSubmitCondition
	{
	}
}
