using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_23.
	/// The base-class fields travel in parentSkillParam_23, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_23
	{
		[ProtoMember(1)]
		public SkillParam parentSkillParam_23;
		[ProtoMember(2)]
		public string formula;
		[ProtoMember(3)]
		public int rate;
		[ProtoMember(4)]
		public List<int> skillAiType = new List<int>();
		[ProtoMember(5)]
		public List<int> skillType = new List<int>();
	}
}
