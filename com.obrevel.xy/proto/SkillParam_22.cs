using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_22.
	/// The base-class fields travel in parentSkillParam_22, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_22
	{
		[ProtoMember(1)]
		public SkillParam parentSkillParam_22;
		[ProtoMember(2)]
		public int rate1;
		[ProtoMember(3)]
		public int rate2;
	}
}
