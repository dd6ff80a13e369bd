using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_10.
	/// The base-class fields travel in parentSkillParam_10, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_10
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public List<int> skillAiType = new List<int>();
		[ProtoMember(3)]
		public SkillParam parentSkillParam_10;
	}
}
