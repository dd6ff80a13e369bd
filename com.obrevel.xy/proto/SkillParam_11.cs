using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_11.
	/// The base-class fields travel in parentSkillParam_11, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_11
	{
		[ProtoMember(1)]
		public List<int> skillAiType = new List<int>();
		[ProtoMember(2)]
		public string formula;
		[ProtoMember(3)]
		public SkillParam parentSkillParam_11;
	}
}
