using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.talent.TalentGradeParam_0.
	/// The base-class fields travel in parentTalentGradeParam_0, not in this message.
	/// </summary>
	[ProtoContract]
	public class TalentGradeParam_0
	{
		[ProtoMember(1)]
		public TalentGradeParam parentTalentGradeParam_0;
	}
}
