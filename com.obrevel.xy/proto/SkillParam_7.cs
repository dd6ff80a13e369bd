using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_7.
	/// The base-class fields travel in parentSkillParam_7, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_7
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public int rate;
		[ProtoMember(3)]
		public SkillParam parentSkillParam_7;
	}
}
