using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_12.
	/// The base-class fields travel in parentSkillParam_12, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_12
	{
		[ProtoMember(1)]
		public SkillParam parentSkillParam_12;
		[ProtoMember(2)]
		public int rate;
	}
}
