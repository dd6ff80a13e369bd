using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_13.
	/// The base-class fields travel in parentSkillParam_13, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_13
	{
		[ProtoMember(1)]
		public int rate;
		[ProtoMember(2)]
		public SkillParam parentSkillParam_13;
	}
}
