using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_21.
	/// The base-class fields travel in parentSkillParam_21, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_21
	{
		[ProtoMember(1)]
		public string formula1;
		[ProtoMember(2)]
		public string formula2;
		[ProtoMember(3)]
		public SkillParam parentSkillParam_21;
	}
}
