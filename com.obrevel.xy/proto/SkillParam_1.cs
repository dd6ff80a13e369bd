using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_1.
	/// The base-class fields travel in parentSkillParam_1, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_1
	{
		[ProtoMember(1)]
		public SkillParam parentSkillParam_1;
	}
}
