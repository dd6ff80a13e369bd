using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_19.
	/// The base-class fields travel in parentSkillParam_19, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_19
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public List<int> buffId = new List<int>();
		[ProtoMember(3)]
		public List<int> round = new List<int>();
		[ProtoMember(4)]
		public SkillParam parentSkillParam_19;
		[ProtoMember(5)]
		public List<int> effect = new List<int>();
		[ProtoMember(6)]
		public List<int> skillAiType = new List<int>();
	}
}
