using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_20.
	/// The base-class fields travel in parentSkillParam_20, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_20
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public SkillParam parentSkillParam_20;
	}
}
