using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_16.
	/// The base-class fields travel in parentSkillParam_16, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_16
	{
		[ProtoMember(1)]
		public int buffId;
		[ProtoMember(2)]
		public int round;
		[ProtoMember(3)]
		public SkillParam parentSkillParam_16;
	}
}
