using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_6.
	/// The base-class fields travel in parentSkillParam_6, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_6
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public int rate;
		[ProtoMember(3)]
		public List<int> skillAiType = new List<int>();
		[ProtoMember(4)]
		public SkillParam parentSkillParam_6;
	}
}
