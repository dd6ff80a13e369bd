using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.talent.TalentGradeParam_3.
	/// The base-class fields travel in parentTalentGradeParam_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class TalentGradeParam_3
	{
		[ProtoMember(1)]
		public TalentGradeParam parentTalentGradeParam_3;
		[ProtoMember(2)]
		public int buffId;
		[ProtoMember(3)]
		public int round;
		[ProtoMember(4)]
		public int probability;
		[ProtoMember(5)]
		public int effect;
		[ProtoMember(6)]
		public int failedEffect;
	}
}
