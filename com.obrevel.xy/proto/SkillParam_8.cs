using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_8.
	/// The base-class fields travel in parentSkillParam_8, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_8
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public int count;
		[ProtoMember(3)]
		public int buffId;
		[ProtoMember(4)]
		public int round;
		[ProtoMember(5)]
		public SkillParam parentSkillParam_8;
	}
}
