using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_3.
	/// The base-class fields travel in parentSkillParam_3, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_3
	{
		[ProtoMember(1)]
		public SkillParam parentSkillParam_3;
	}
}
