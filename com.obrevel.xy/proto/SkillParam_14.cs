using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_14.
	/// The base-class fields travel in parentSkillParam_14, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_14
	{
		[ProtoMember(1)]
		public string formula;
		[ProtoMember(2)]
		public SkillParam parentSkillParam_14;
		[ProtoMember(3)]
		public List<int> buffId = new List<int>();
		[ProtoMember(4)]
		public int round;
		[ProtoMember(5)]
		public List<int> effect = new List<int>();
	}
}
