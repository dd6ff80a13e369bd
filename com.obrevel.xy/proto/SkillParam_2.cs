using System.Collections.Generic;
using ProtoBuf;

namespace com.obrevel.xy.proto
{
	/// <summary>
	/// Wire message of com.obrevel.xy.modules.player.data.skill.SkillParam_2.
	/// The base-class fields travel in parentSkillParam_2, not in this message.
	/// </summary>
	[ProtoContract]
	public class SkillParam_2
	{
		[ProtoMember(1)]
		public SkillParam parentSkillParam_2;
		[ProtoMember(2)]
		public List<int> propertyId = new List<int>();
		[ProtoMember(3)]
		public List<string> effect = new List<string>();
	}
}
