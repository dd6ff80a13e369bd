using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.TalentGradeParam.
	/// The base-class fields travel in parentTalentGradeParam, not in this message.
	/// </summary>
	[ProtoContract]
	public class TalentGradeParam
	{
		[ProtoMember(1)]
		public LogicParamAdapter parentTalentGradeParam;
	}
}
