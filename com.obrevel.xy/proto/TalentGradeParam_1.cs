using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.talent.TalentGradeParam_1.
	/// The base-class fields travel in parentTalentGradeParam_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class TalentGradeParam_1
	{
		[ProtoMember(1)]
		public TalentGradeParam parentTalentGradeParam_1;
	}
}
