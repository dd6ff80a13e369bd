using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_18.
	/// The base-class fields travel in parentSkillParam_18, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_18
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public int rate;
		[ProtoMember(3)]
		public List<int> race = new List<int>();
		[ProtoMember(4)]
		public SkillParam parentSkillParam_18;
	}
}
