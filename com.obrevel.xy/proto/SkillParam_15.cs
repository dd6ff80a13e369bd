using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_15.
	/// The base-class fields travel in parentSkillParam_15, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_15
	{
		[ProtoMember(1)]
		public int rate1;
		[ProtoMember(2)]
		public int rate2;
		[ProtoMember(3)]
		public SkillParam parentSkillParam_15;
	}
}
